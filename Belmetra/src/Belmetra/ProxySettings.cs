using System;

namespace Belmetra
{
	/// <summary>
	/// The user's own proxy for updating, kept with the settings.
	/// </summary>
	[Serializable]
	public class ProxySettings
	{
		public ProxySettings Copy()
		{
			return (ProxySettings)MemberwiseClone();
		}
	}
}
