namespace Galdevia.ClientServices
{
    /// <summary>
    /// Parameters of a feature invocation (CallFeatureService.InvokeFeature): the action and the
    /// values the feature takes. Values left unset are not passed on.
    /// </summary>
    public class FeatureInvocationParameters
    {
        /// <summary>Turn the feature on or off; Undefined for features invoked once.</summary>
        public FeatureAction Action { get; set; }

        /// <summary>The destination, for forwarding features.</summary>
        public string Destination { get; set; }

        /// <summary>The extension the feature applies to; null or empty for the primary extension.</summary>
        public string Extension { get; set; }

        /// <summary>The number to pick up, for pickup features.</summary>
        public string PickupNumber { get; set; }

        /// <summary>The owner extension, for team button features.</summary>
        public string OwnerExtension { get; set; }

        /// <summary>The group number, for group features.</summary>
        public int GroupNumber { get; set; }
    }
}
