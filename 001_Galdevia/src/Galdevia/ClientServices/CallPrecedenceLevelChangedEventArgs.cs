using System;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// The <see cref="CallPrecedenceLevelChangedEventArgs"/> class contains the objects that will be in the
	/// <see cref="ICall.CallPrecedenceLevelChanged"/> event.
	/// </summary>
	public class CallPrecedenceLevelChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The level is fixed at construction and has no setter, so every handler of one event sees
		/// the same value.
		/// </summary>
		private CallPrecedenceLevel m_CallPrecedenceLevel;

		/// <summary>
		/// Constructor.
		/// <para>This should not be created by the Client Application</para>
		/// </summary>
		/// <param name="precedenceLevel">The new precedence level.</param>
		public CallPrecedenceLevelChangedEventArgs(CallPrecedenceLevel precedenceLevel)
		{
			m_CallPrecedenceLevel = precedenceLevel;
		}

		/// <summary>
		/// Gets the method used to retrieve the <see cref="CallPrecedenceLevel"/>, prior to the SDK's return of the
		/// <see cref="ICall.CallPrecedenceLevelChanged"/> event.
		/// </summary>
		public CallPrecedenceLevel PrecedenceLevel
		{
			get
			{
				return (m_CallPrecedenceLevel);
			}
		}
	}
}
