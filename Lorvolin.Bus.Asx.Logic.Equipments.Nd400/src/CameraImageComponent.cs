using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// CameraImage Management command
	/// </summary>
	public class CameraImageComponent : ICameraImage
	{
		/// <summary>
		/// Get CameraImage from equipment
		/// </summary>
		/// <param name="connection">httpConnection method parameter</param>
		/// <param name="ch">Get Image channel</param>
		/// <param name="privacyGuard">privacyGuard flag</param>
		/// <param name="recCh">recording channel</param>
		/// <returns>Return Bitmap Image from equipmemt</returns>
		public Bitmap GetCameraImage(HttpConnection connection, int ch, bool privacyGuard, int recCh)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraImageComponent.GetCameraImage()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			try
			{

				// Fixed value for the first image argument. Channel 0 adds no ch parameter and
				// leaves the channel choice to the recorder.
				string args1 = "640";
				if (ch != 0)
				{
					args1 = args1 + "&ch=" + ch.ToString();
				}
				// Waits up to 30000 ms. The result is cast to Bitmap, so a result of another type
				// throws InvalidCastException here and is not caught.
				return (Bitmap)CgiSender.Instance.CallDlCgi(connection, "ND400GetImage_Cgi", 1.0f, 30000, null, args1);
			}
			catch (WebException ex)
			{
				// Only network errors are caught; callers must handle a null image.
				APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraImageComponent.GetCameraImage() ★WebException ex=" + ex.Message);
				return null;
			}
		}
	}

}
