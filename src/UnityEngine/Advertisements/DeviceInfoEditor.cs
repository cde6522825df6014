namespace UnityEngine.Advertisements
{
	// Retrieves OS and device information from the editor
	internal class DeviceInfoEditor : DeviceInfoPlatform
	{
		/// <summary>
		/// Returns the same string whatever build target the editor is set to.
		/// </summary>
		public override string name()
		{
			// Right now it doesn't matter which platform we return as long as it's supported.
			return "editor";
		}
	}
}
