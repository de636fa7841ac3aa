namespace Galdevia.ClientServices
{
    /// <summary>
    /// DataRetrievalWatcher for the active spaces of the spaces service. All behaviour comes from
    /// DataRetrievalWatcher; this type fixes the item type and the failure type.
    /// </summary>
    public class SpacesRetrievalWatcher : DataRetrievalWatcher<Spaces.ISpace, Spaces.SpacesError>
    {
        public SpacesRetrievalWatcher()
        {
        }
    }
}
