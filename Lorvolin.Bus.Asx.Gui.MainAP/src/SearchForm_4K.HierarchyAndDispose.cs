/*
 * Builds the equipment tree for the search form by walking hierarchy settings recursively. For one
 * hierarchy ID it fetches the child folders and cameras. It recurses into each folder before
 * wrapping the result in a folder node. It adds a camera node only when its equipment type is in
 * dispType and the logged-on user's camera partition enables both the equipment and the camera.
 * One uniqueID counter, passed by ref, numbers every node across the whole recursion.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary.CalendarControl;
using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	public partial class SearchForm_4K : Form
	{
		#region メソッド(private)

		/// <summary>
		/// 階層描画
		/// </summary>
		private void GetHierarchyNode(
			HierarchyCameraInfo hieSetting,
			int hierarchyID,
			List<DBEquipmentType> dispType,
			Visibility checkVisible,
			bool isEventSearch,
			ref int uniqueID,
			ref Collection<EventTreeNode> nodes)
		{
			Collection<EventTreeNode> children;
			List<HierarchySettingModel> hierarchyList;
			List<HierarchyCameraModel> cameraList;
			HierarchyEventNode hNode;

			// Nonzero results leave nodes untouched, so a failed lookup just yields an empty
			// branch.
			if (hieSetting.GetHierarchyInfo(hierarchyID, out hierarchyList, out cameraList) == 0)
			{
				foreach (HierarchySettingModel hier in hierarchyList)
				{
					children = new Collection<EventTreeNode>();
					// Children consume uniqueID values before their folder does, so a folder's ID
					// exceeds its descendants'. Starting at 0 with one folder holding one camera:
					// camera 0, folder 1, counter ends at 2.
					GetHierarchyNode(hieSetting, hier.HierarchyID, dispType, checkVisible, isEventSearch, ref uniqueID, ref children);

					hNode = new HierarchyEventNode(
						hier.NodeName,
						MainForm_4K.GetIcon(60, false),
						HierarchyNodeType.Folder,
						uniqueID,
						false,
						children)
					{
						CheckVisible = checkVisible,
						ImageIndex = 60,
						SelectedImageIndex = 60,
					};

					// ListOfOrder is clamped to the current count, so an order past the end
					// appends. With 2 nodes and order 5 the node goes to index 2.
					nodes.Insert(Math.Min(nodes.Count, hier.ListOfOrder), hNode);
					hNode.ExpandChanged += MainForm_4K.HierarchNode_ExpandChanged;
					uniqueID++;
					// Check handlers are wired only in event-search mode; otherwise the tree is
					// display-only.
					if (isEventSearch)
					{
						hNode.Checked += this.tvwEventSearchEquipmentUnit_OnChecked;
					}
				}

				foreach (HierarchyCameraModel camera in cameraList)
				{
					CameraModel camInfo;
					EquipmentModel eqInfo;
					// Each lookup uses a short-lived logic object that is disposed immediately.
					// Only the returned model is used afterwards.
					using (Camera camLogic = new Camera())
					{
						camLogic.GetCameraInfo(camera.CameraID, out camInfo);
					}
					using (EquipmentInfo eqLogic = new EquipmentInfo())
					{
						eqLogic.GetEquipmentInfo(camInfo.EquipmentId, out eqInfo);
					}

					if (dispType.Contains((DBEquipmentType)eqInfo.EquipmentType) &&
						PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)FW.Common.ResourceType.Equipment, camInfo.EquipmentId) &&
						PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)FW.Common.ResourceType.Camera, camInfo.CameraId))
					{
						//VIAPI無効オプションなしの際はVIを表示しない
						if (eqInfo.CatalogName != "VI" ||
							FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.VIAPI))
						{
							// With cropping mode supported, a stream type other than 2 and
							// FourStreamMode 1, the label becomes the four-stream channel name.
							if (Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.CheckCroppingModeFunction(camInfo.DispCatalogName, camInfo.VersionNo)
							&& camInfo.StreamType != 2)
							{
								if (eqInfo.FourStreamMode == 1)
								{
									camInfo.CameraName = camInfo.FourStreamChName;
								}
							}

							HierarchyEventNode eveNode1;
							hNode = new HierarchyEventNode(camInfo.CameraName,
								MainForm_4K.GetIcon(camInfo.PanTiltType, true),
								HierarchyNodeType.Camera,
								uniqueID,
								false);
							hNode.CheckVisible = checkVisible;
							eveNode1 = hNode;
							uniqueID++;
							eveNode1.Tag = camInfo;
							// Sets the default icon, which the DISP branch below may replace.
							MainForm_4K.SetTreeIcon(1, camInfo.PanTiltType, ref eveNode1);

							// Only DISP changes the node. PARENT and EACH keep it as built, and
							// any other mode throws, aborting the whole tree build.
							switch ((DispMode4S)eqInfo.FourStreamMode)
							{
								case DispMode4S.DISP:
									if ((Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.CheckCroppingModeFunction(camInfo.DispCatalogName, camInfo.VersionNo)
									&& camInfo.StreamType == 2)
									|| FW.Equipments.EquipmentManager.Instance.GetInfo(eqInfo.EquipmentId, ICON_TYPE, null) == "FishEyeCamera")
									{
										// Exストリーム なら 親ノードのアイコンを可変させない
										// 親ノードがFishEyeCameraの場合 親ノードのアイコンを可変させない
										MainForm_4K.SetTreeIcon(0, eqInfo.EquipmentId, ref eveNode1);
										// Refreshes Icon from the ImageIndex just set by
										// SetTreeIcon.
										eveNode1.Icon = MainForm_4K.GetIcon(eveNode1.ImageIndex, true);

										// Ｅｘストリーム なら 親ノードの名称をセット
										eveNode1.Name = camInfo.CameraName;
									}
									else
									{
										// Exストリーム でなければ
										if (camInfo.EncChannelId == 1)
										{
											// Ｅｘストリーム でなければ 自分のノードの名称をセット
											eveNode1.Name = camInfo.FourStreamChName;
										}
									}
									break;
								case DispMode4S.PARENT:
									break;
								case DispMode4S.EACH:
									break;
								default:
									throw new Exception("4ストリームモードエラー");

							}

							if (isEventSearch)
							{
								hNode.Checked += this.tvwEventSearchEquipmentUnit_OnChecked;
							}

							// Cameras are inserted after this level's folders, so their order
							// positions count those folders too.
							nodes.Insert(Math.Min(nodes.Count, camera.ListOfOrder), eveNode1);
						}
					}
				}
			}
		}
        protected override void Dispose(bool disposing)
        {
            // Designer-managed components are released only on explicit disposal; the base call
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion
	}
}
