using System;
using System.Runtime.Serialization;
namespace Belmetra
{
    /// <summary>
    /// Immpanant for the comunication between the old and new version. 
    /// Mainly used to move the indexes from one version to another
    /// </summary>
	internal class Version1ToVersion2DeserializationBinder : SerializationBinder 
	{
        /// <summary>
        /// Binds the type between versions
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public override Type BindToType(string assemblyName, string typeName) 
		{ 
			// The saved type and assembly names are joined into an assembly-qualified name and
			// resolved as they stand, so a type that no longer resolves yields null.
			return Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
		} 
	}

	// The same binding under the names the settings and system-properties loaders use.
	internal sealed class SystemPropertiesBinder : Version1ToVersion2DeserializationBinder { }
}

internal sealed class SettingsTypeBinder : Belmetra.Version1ToVersion2DeserializationBinder { }
