using System;
using System.Windows;
using System.Security.Cryptography.X509Certificates;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// Arguements for when a User identity is created
    /// </summary>
    public class UserEventArgs : EventArgs 
    {
        /// <summary>
        /// The user identity that was added
        /// </summary>
        private User m_Identity; 

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="identity">Account information</param>
        public UserEventArgs(User identity)
        {
            // The identity is stored as given, with no null check, so handlers may receive a null
            // Identity.
            m_Identity = identity;
        }


        /// <summary>
        /// User identity information that was set
        /// </summary>
        /// <returns>User information</returns>
        public User Identity
        {
            // Read-only after construction; handlers share the same User instance rather than a
            // copy.
            get
            {
                return m_Identity;

            }
        }


    }  
     
}
