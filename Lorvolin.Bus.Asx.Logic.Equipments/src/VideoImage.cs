/*
 * Mutable holder that pairs an Image, null until set, with a PrintDateTime value.
 */
using System.Drawing;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	public class VideoImage
	{
		private Image _image = null;
		private AsDateTime _printDateTime;

		public Image Image
		{
			get { return _image; }
			set { _image = value; }
		}
		public AsDateTime PrintDateTime
		{
			get { return _printDateTime; }
			set { _printDateTime = value; }
		}
	}
}
