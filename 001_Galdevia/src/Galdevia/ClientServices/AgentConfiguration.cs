namespace Galdevia.ClientServices
{
    using System;
    using clientsdk;
    
    /// <summary>
    /// Launch-specific agent configuration
    /// </summary>
    public class AgentConfiguration
    {
        private Boolean autoLoginOnStart;
        private Boolean autoLogoutOnStop;
        private Int32 autoLogoutReasonCode;

		/// <summary>
		/// Takes a copy of the native values at construction. Later property changes reach native
		/// code only through GetNativeConfiguration.
		/// </summary>
		internal unsafe AgentConfiguration( CAgentConfiguration* configuration )
		{
			this.InitializeWithNativeConfiguration( configuration );
		}

        /// <summary>
        /// Auto perform login on Agent StartService
        /// </summary>
        /// <returns>
        /// true:  Auto-login on Agent start
        /// false: Do not auto-login upon Agent start (app must explicitly call login)
        /// </returns>
        public Boolean AutoLoginOnStart
        {
            get { return this.autoLoginOnStart;  }
            set { this.autoLoginOnStart = value; }
        }

        /// <summary>
        /// Auto perform logout on Agent StopService
        /// </summary>
        /// <returns>
        /// true:  Auto-logout on Agent stop
        /// false: Do not auto-logout upon Agent stop (app must explicitly call logout)
        /// </returns>
        public Boolean AutoLogoutOnStop
        {
            get { return this.autoLogoutOnStop;  }
            set { this.autoLogoutOnStop = value; }
        }

        /// <summary>
        /// Reason code for auto logout
        /// </summary>
        /// <returns>Integer Reason Code</returns>
        /// <see>AutoLogoutOnStop </see>
        public Int32 AutoLogoutReasonCode
        {
            get { return this.autoLogoutReasonCode;  }
            set { this.autoLogoutReasonCode = value; }
        }

        /// <summary>
        /// Requires the exact same runtime type, so an instance of a derived type never equals a
        /// base instance. All three settings must match.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            Boolean returnValue = (obj != null);
            returnValue = returnValue && (this.GetType() == obj.GetType());

            if (returnValue)
            {
                AgentConfiguration other = (obj as AgentConfiguration);

                returnValue = (this.autoLoginOnStart  == other.autoLoginOnStart) &&
                              (this.autoLogoutOnStop  == other.autoLogoutOnStop) &&
                              (this.autoLogoutReasonCode == other.autoLogoutReasonCode);
            }

            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Equal objects have all three fields equal, so they produce the same hash. Example: login
        /// true, logout false, reason 5 gives 1 ^ 0 ^ 5 = 4.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return
                (this.autoLoginOnStart     ? 1 : 0) ^
                (this.autoLogoutOnStop     ? 1 : 0) ^
                this.autoLogoutReasonCode       ;
        }

        /// <summary>
        /// Writes into the structure the caller supplies and returns that same pointer. The caller
        /// owns the memory and must pass a valid pointer.
        /// </summary>
        unsafe internal CAgentConfiguration* GetNativeConfiguration( CAgentConfiguration* configuration )
        {
            configuration->autoLogin       = this.AutoLoginOnStart;
            configuration->autoLogout      = this.AutoLogoutOnStop;
            configuration->autoLogoutReason = this.AutoLogoutReasonCode;

            return configuration;
        }

        private unsafe void InitializeWithNativeConfiguration (CAgentConfiguration *configuration)
        {
            this.autoLoginOnStart      = configuration->autoLogin;
            this.autoLogoutOnStop      = configuration->autoLogout;
            this.autoLogoutReasonCode  = configuration->autoLogoutReason;
        }
    }
}
