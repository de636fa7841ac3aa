namespace Galdevia.ClientServices
{
    /// <summary>
    /// <see cref="Galdevia.ClientServices.CustomizedButton"/> is the class defining a customized button.
    /// </summary>

    public class CustomizedButton
    {
        /// <summary>
        /// Every field is set only by a constructor and never changed afterwards. Fields a public
        /// constructor leaves out stay at their defaults: 0, false or null.
        /// </summary>
        private int m_nConfiguredLocation;
        private int m_nCustomizedLocation;
        private ButtonType m_eButtonType;
        private bool m_bIsAgentFeature;
        private int m_nFeatureType;
        private string m_sApplicationName;
        private string m_sLineOwner;
        private string m_sLineId;
        private string m_sFeatureParameter;
        private string m_sUniqueAddressForMatching;
        private string m_sContactNumber;
        private string m_sPersonalizedLabel;
        private bool m_bCanSetPersonalizedLabel;

        /// <summary>
        /// Initializes a new instance of the <see cref="Galdevia.ClientServices.CustomizedButton"/> class.
        /// This is used internally by the SDK and is not meant for public consumption. Please see the Galdevia_CS_SDK_.NET_User_Guide.pdf for instantiation of <see cref="Galdevia.ClientServices.CustomizedButton"/> objects for user use.
        /// </summary>
        /// <param name="customizedButton">Unmanaged customized button for which this wrapper has to be built.</param>
        internal unsafe CustomizedButton(clientsdk.CCustomizedButton* customizedButton)
        {
            // The pointer is dereferenced without a null check, so callers must pass a valid
            // native button. The wrapper keeps no reference to the pointer once construction ends.
            m_nConfiguredLocation = (*customizedButton).m_ConfiguredLocation;
            m_nCustomizedLocation = (*customizedButton).m_CustomizedLocation;
            // The native enum is passed by address. Any value outside the six known types becomes
            // Unspecified instead of throwing.
            m_eButtonType = GetButtonTypeFromNative(&(*customizedButton).m_eButtonType);
            // Native flags are integers, and any non-zero value counts as true.
            // CanSetPersonalizedLabel is converted the same way.
            m_bIsAgentFeature = (*customizedButton).m_bIsAgentFeature != 0;
            m_nFeatureType = (*customizedButton).m_FeatureType;
            // Every native string member goes through STLStringToString, so these properties
            // return managed strings.
            m_sApplicationName = Module1.STLStringToString(&(*customizedButton).m_ApplicationName);
            m_sLineOwner = Module1.STLStringToString(&(*customizedButton).m_LineOwner);
            m_sLineId = Module1.STLStringToString(&(*customizedButton).m_LineId);
            m_sFeatureParameter = Module1.STLStringToString(&(*customizedButton).m_FeatureParameter);
            m_sUniqueAddressForMatching = Module1.STLStringToString(&(*customizedButton).m_UniqueAddressForMatching);
            m_sContactNumber = Module1.STLStringToString(&(*customizedButton).m_ContactNumber);
            m_sPersonalizedLabel = Module1.STLStringToString(&(*customizedButton).m_PersonalizedLabel);
            m_bCanSetPersonalizedLabel = (*customizedButton).m_bCanSetPersonalizedLabel!=0;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Galdevia.ClientServices.CustomizedButton"/> class. This constructor is meant for SWA buttons.
        /// </summary>
        /// <param name="uniqueAddressForMatching">The address to match for SWA. This is the handle of the phone.</param>
        /// <param name="contactNumber">The number to dial for SWA. This is the handle of the user.</param>
        public CustomizedButton(string uniqueAddressForMatching, string contactNumber)
        {
            // Only the type, address and number are set. Both locations stay 0, the same value as
            // the first button's index. The labels and names stay null, not empty, so the label
            // order in the PersonalizedLabel remarks must treat null as empty.
            m_eButtonType = ButtonType.Contact;
            m_sUniqueAddressForMatching = uniqueAddressForMatching;
            m_sContactNumber = contactNumber;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Galdevia.ClientServices.CustomizedButton"/> class. This constructor is meant for Application Provider.
        /// Currently, the only use for this customization is to clear a button configured for an application provider.
        /// </summary>
        /// <param name="buttonType">The button type. The only value accepted is ButtonType.Application.</param>
        public CustomizedButton(ButtonType buttonType)
        {
            // The value is stored as given, with no check against Application. Every other field
            // keeps its default.
            m_eButtonType = buttonType;
        }

        /// <summary>
        /// Gets CustomizedButton location as configured by the administrator.
        /// </summary>
        /// <value>The configured location of the CustomizedButton.</value>
        /// <remarks>
        /// 0-based button index of the button as configured by the administrator.
        /// For H.323 & SIP users, this can be any non-zero integer; in which case the value returned should be ignored.
        /// While this is not really used in the SDK, it helps an IC Direct client know the location of the button, which a windows client does not.
        /// The configured location refers to the way the caller sees the button and not the way it is configured.
        /// Thus, if an administrator configures button 6 for an H.323/SIP user, this method will return 5, as the admin sees the 1-based indexing.
        /// </remarks>
        public int ConfiguredLocation
        {
           // The value is returned exactly as read from native. No 1-based to 0-based shift
           // happens here, so administrator button 6 already arrives as 5.
           get
              {
                 return m_nConfiguredLocation;
              }
        }

        /// <summary>
        /// Gets CustomizedButton location as desired by an <see cref="Galdevia.ClientServices.IUser"/>.
        /// </summary>
        /// <value>The location of the CustomizedButton.</value>
        /// <remarks>
        /// 0-based button index of the button in the <see cref="Galdevia.ClientServices.IUser"/>'s desired configuration.
        /// Note that this is only applicable to H.323 & SIP users.
        /// If this is a newly created button and should be indexed at the nth location, the value will be n-1 for H.323 & SIP users.
        /// Note that the WindowsClient does not enforce that new buttons fill up the existing empty 'slots'. Instead, it can just put them
        /// at the end of the current index. For example, if there are 3 buttons currently defined, indices 0,1 & 2, and we assign 4 to a newly defined button
        /// for a <see cref="Galdevia.ClientServices.IUser"/>, the WindowsClient will report this (new) button at index 3(4-1). It is the caller's responsibility
        /// to maintain this 'placeholder' logic and take action appropriately.
        /// For IC Direct & PCServices users, this value is exactly the same as the configured location, as the user cannot dictate placement.
        /// The desired location refers to the way the <see cref="Galdevia.ClientServices.IUser"/> sees the button and not the way it is configured/loaded.
        /// Thus, if an administrator configures button 6 for a <see cref="Galdevia.ClientServices.IUser"/>, this method will return 5,
        /// as the <see cref="Galdevia.ClientServices.IUser"/> sees the 1-based indexing, regardless of the client type.
        /// <para></para>
        /// That said, if the consumer desires the way the administrator sees/configures the button, they should use the value returned by ConfiguredLocation.
        /// For instance, if the administrator wants it's <see cref="Galdevia.ClientServices.IUser"/>'s buttons displayed starting at index 3 (4 locations!),
        /// the ConfiguredLocation value would start at 3 for the first desired button, while the CustomizedLocation would have a value of 0.
        /// <para></para>
        /// For application providers, this method is a way to track the <see cref="Galdevia.ClientServices.CustomizedButton"/> that the
        /// <see cref="Galdevia.ClientServices.IButtonCustomization"/> event refers to. For instance, the administrator configures button 7 for the application provider (note that the name is arbitrary),
        /// this method will return 6.
        /// Similarly, if the application provider wants to change the application text associated with the button, it should set it's CustomizedLocation to 6.
        /// </remarks>
        public int CustomizedLocation
        {
           // The value is returned as read from native, with no index adjustment. For example,
           // with a 3-button offset the first desired button reads 0 here and 3 in
           // ConfiguredLocation.
           get
              {
                 return m_nCustomizedLocation;
              }
        }
        /// <summary>
        /// Gets button type <see cref="Galdevia.ClientServices.ButtonType"/>.
        /// </summary>
        /// <value>The type of button.</value>
        public ButtonType ButtonType
        {
           get
              {
                 return m_eButtonType;
              }
        }

        /// <summary>
        /// Gets agent feature on the button. This indicates that the feature is agent phone application feature.
        /// </summary>
        /// <value>true, if the button has agent feature, otherwise false.</value>
        public bool IsAgentFeature
        {
           get
              {
                return m_bIsAgentFeature;
              }
        }

        /// <summary>
        /// Gets feature type.
        /// </summary>
        /// <value>The type of the feature if <see cref="Galdevia.ClientServices.CustomizedButton.IsAgentFeature"/> is set, otherwise 0.</value>
        public int FeatureType
        {
           get
              {
                 // Buttons built by the public constructors always report 0 here.
                 return m_nFeatureType;
              }
        }
        /// <summary>
        /// Gets application name.
        /// </summary>
        /// <value>The name of the application.</value>
        public string ApplicationName
        {
           get
              {
                 return m_sApplicationName;
              }
        }
        /// <summary>
        /// Gets line owner.
        /// </summary>
        /// <value>The line owner.</value>
        public string LineOwner
        {
           get
              {
                 return m_sLineOwner;
              }
        }
        /// <summary>
        /// Gets line id.
        /// </summary>
        /// <value>The line id.</value>
        public string LineID
        {
           get
              {
                 return m_sLineId;
              }
        }
        /// <summary>
        /// Gets feature param.
        /// </summary>
        /// <value>The feature param.</value>
        public string FeatureParameter
        {
           get
              {
                 return m_sFeatureParameter;
              }
        }
        /// <summary>
        /// Gets unique number to match with for call appearance.
        /// </summary>
        /// <value>The unique address for matching.</value>
        public string UniqueAddressForMatching
        {
           get
              {
                 return m_sUniqueAddressForMatching;
              }
        }
        /// <summary>
        /// Gets contact to alert 
        /// </summary>
        /// <value>The contact number.</value>
        public string ContactNumber
        {
           get
              {
                 return m_sContactNumber;
              }
        }
        /// <summary>
        /// Gets personalized label set by user using the client.
        /// </summary>
        /// <value>The personalized label.</value>
        /// <remarks>
        /// For IC Direct, this is the only name that will be returned to an <see cref="Galdevia.ClientServices.IUser"/>.
        /// The <see cref="Galdevia.ClientServices.CustomizedButton.CanSetPersonalizedLabel"/> property will be set to false.
        /// For H.323 and SIP users, users should test for the name in the following order:
        /// if the <see cref="Galdevia.ClientServices.CustomizedButton.PersonalizedLabel"/> is non-empty/non-null, use this name.
        /// if the name is empty and the <see cref="Galdevia.ClientServices.CustomizedButton.ApplicationName"/> is non-empty, use this name.
        /// if both the name fields above are non-empty and <see cref="Galdevia.ClientServices.CustomizedButton.CanSetPersonalizedLabel"/> property is true,
        /// the user can select the <see cref="Galdevia.ClientServices.CustomizedButton.PersonalizedLabel"/> to be displayed for the button,
        /// as opposed to the label configured/set by the administrator (<see cref="Galdevia.ClientServices.CustomizedButton.ApplicationName"/>.
        /// </remarks>
        public string PersonalizedLabel
        {
           get
              {
                 // The value is null for buttons built by the public constructors, not an empty
                 // string.
                 return m_sPersonalizedLabel;
              }
        }
        /// <summary>
        /// Gets a value indicating whether <see cref="Galdevia.ClientServices.CustomizedButton.PersonalizedLabel"/> can be edited.
        /// </summary>
        /// <value><c>true</c> if personalized label can be set; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// This is relevant for H.323 and SIP users alone. For IC Direct and PCServices <see cref="Galdevia.ClientServices.IUser"/>s
        /// the property will always be false.
        /// </remarks>
        public bool CanSetPersonalizedLabel
        {
            get
            {
                return m_bCanSetPersonalizedLabel;
            }
        }

        /// <summary>
        /// Maps the native enum to the managed one. The default arm folds unknown values into
        /// Unspecified, so converting such a value back through GetNativeButtonType gives
        /// eUnspecified, not the original value.
        /// </summary>
        private unsafe ButtonType GetButtonTypeFromNative( clientsdk.etCustomizationButtonType* buttonType )
        {
            switch( *buttonType )
            {
                case clientsdk.etCustomizationButtonType.eUnspecified:
                    {
                        return ButtonType.Unspecified;
                    }
                case clientsdk.etCustomizationButtonType.eLineAppearance:
                    {
                        return ButtonType.LineAppearance;
                    }
                case clientsdk.etCustomizationButtonType.eFeature:
                    {
                        return ButtonType.Feature;
                    }
                case clientsdk.etCustomizationButtonType.eAutoDial:
                    {
                        return ButtonType.Autodial;
                    }
                case clientsdk.etCustomizationButtonType.eContact:
                    {
                        return ButtonType.Contact;
                    }
                case clientsdk.etCustomizationButtonType.eApplication:
                    {
                        return ButtonType.Application;
                    }
                default:
                    {
                        return ButtonType.Unspecified;
                    }
            }
        }

        /// <summary>
        /// This is the inverse of GetButtonTypeFromNative. When a type is added, both switches must
        /// change together, or the new type silently maps to Unspecified in one direction.
        /// </summary>
        private clientsdk.etCustomizationButtonType GetNativeButtonType( ButtonType buttonType )
        {
            switch( buttonType )
            {
                case ButtonType.Unspecified:
                    {
                        return clientsdk.etCustomizationButtonType.eUnspecified;
                    }
                case ButtonType.LineAppearance:
                    {
                        return clientsdk.etCustomizationButtonType.eLineAppearance;
                    }
                case ButtonType.Feature:
                    {
                        return clientsdk.etCustomizationButtonType.eFeature;
                    }
                case ButtonType.Autodial:
                    {
                        return clientsdk.etCustomizationButtonType.eAutoDial;
                    }
                case ButtonType.Contact:
                    {
                        return clientsdk.etCustomizationButtonType.eContact;
                    }
                case ButtonType.Application:
                    {
                        return clientsdk.etCustomizationButtonType.eApplication;
                    }
                default:
                    {
                        return clientsdk.etCustomizationButtonType.eUnspecified;
                    }
            }
        }
    }
}
