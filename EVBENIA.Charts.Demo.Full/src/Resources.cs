using System;
using System.Drawing;
using System.Resources;

namespace EVBENIA.Charts.Demo.Full
{
	/// <summary>
	/// Strongly typed access to the images in Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("EVBENIA.Charts.Demo.Full.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// The logo drawn behind the chart when Background Image is checked.
		/// </summary>
		internal static Bitmap EVBENIALogo
		{
			get{return (Bitmap)ResourceManager.GetObject("EVBENIALogo");}
		}
	}
}
