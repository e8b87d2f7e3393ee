/*
 * Part of the main form that runs the camera preset area and the form's cleanup. SetPresetControl
 * decides from the selected area's image info whether the preset controls apply: for a real camera
 * on a VI device it arranges the buttons, connects to the device and fills cboPreset with that
 * camera's presets, otherwise it hides the delete button and binds the default item list. Either
 * way the drag-and-drop preset value in the memory map is then cleared. The delete click handler
 * reads _viPresetList, which SetPresetControl fills, and posts the chosen preset ID to the other
 * windows.
 */
using System;
using System.Windows.Forms;
using CALRIVEX.Lib.VIApi;
using OperationEquipmentInfo = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel;
using APLog = Lorvolin.Bus.Asx.FW.APLogLib.APLog;
using APLogLevel = Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel;
using System.Drawing;
using CALRIVEX.Lib;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;
  namespace Lorvolin.Bus.Asx.Gui.MainAP {
    public partial class MainForm_4K : Form {
        /// <summary>
        /// プリセットコントロール設定処理
        /// </summary>
        /// <param name="areaInfo"></param>
        public void SetPresetControl(AreaInfo areaInfo) {
            //対象がVI装置のリアルカメラの場合、プリセット欄表示
            if (areaInfo.imageInfo.iconType == "VI" && areaInfo.imageInfo.getTarget == 1) {
                // Only the button layout and delete-button visibility depend on this permission
                // check; the preset list is still loaded when it fails.
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRESET)) {
                    // プリセット欄の位置をプリセット、プリセット削除用に漬組
                    picSetPreset.Location = new Point(_btnPresetPointList[picSetPreset.Name].X,
                                                        _btnPresetPointList[picSetPreset.Name].Y);      // プリセットボタン再配置
                    picRegistrationPreset.Location = new Point(_btnPresetPointList[picRegistrationPreset.Name].X,
                                                        _btnPresetPointList[picRegistrationPreset.Name].Y);     // プリセット登録ボタン再配置
                    picDeletePreset.Visible = true;                 // プリセット削除ボタンVisible=true
                }
                // Set whether or not the permission check passed.
                _presetDeleteVisible = true;

                // 該当カメラよりプリセット情報を取得
                OperationEquipmentInfo DeviceInfo = getEquipmentModelInfo(areaInfo.imageInfo.equipmentID);
                // Connection settings come from the equipment model for this area's equipmentID.
                LibVIAPILight viapi = new LibVIAPILight();
                viapi.IPAddr = DeviceInfo.IPAddress.ToString();
                viapi.Port = (ushort)DeviceInfo.HttpPortNo;
                viapi.UserName = DeviceInfo.EquipmentLoginId;
                viapi.Password = DeviceInfo.EquipmentLoginPass;
                // An Open result of 0 counts as success; on any other result cboPreset keeps its
                // previous DataSource.
                if (viapi.Open() == 0) {
                    Cursor = Cursors.WaitCursor;

                    // 会社DBよりカメラ情報を取得
                    Camera cameraMan = new Camera();

                    // VIApiにてプリセット情報を取得し、プリセットコンボボックス再描画
                    _viPresetList = viapi.PresetGet((uint)cameraMan.GetAllocID(areaInfo.imageInfo.cameraID));
                    // Binding to _viPresetList keeps the combo's indices in step with that list,
                    // which the delete handler depends on.
                    cboPreset.DataSource = _viPresetList;

                    // MemoryMapよりドラッグ元プリセット情報取得し、プリセットコンボボックス初期値設定
                    String sPreset = null;
                    // The dragged-in preset name, if any, arrives through the shared memory map.
                    DragDropMemoryMap.ReadMemoryMap(ref sPreset);
                    if (!String.IsNullOrEmpty(sPreset)) {
                        for (int vp = 0; vp < _viPresetList.Count; vp++) {
                            // The match ignores case and the first match wins; with no match the
                            // combo keeps its default selection.
                            if (String.Compare(_viPresetList[vp].ToString(), sPreset, true) == 0) {
                                cboPreset.SelectedItem = _viPresetList[vp];
                                break;
                            }
                        }
                    }
                    Cursor = Cursors.Default;
                }
                // Close runs whether or not Open succeeded.
                viapi.Close();
                if (viapi != null) {
                    viapi.Dispose();
                    viapi = null;
                }
            } else {
                // プリセットコントロール位置初期化
                picSetPreset.Location = new Point(_btnPresetPointList[picRegistrationPreset.Name].X,
                                                        _btnPresetPointList[picRegistrationPreset.Name].Y);      // プリセットボタン再配置
                // With the delete button hidden, each remaining button moves into the stored slot
                // of the next one, closing the gap.
                picRegistrationPreset.Location = new Point(_btnPresetPointList[picDeletePreset.Name].X,
                                                        _btnPresetPointList[picDeletePreset.Name].Y);     // プリセット登録ボタン再配置

                // その他の場合はプリセット欄非表示にする
                picDeletePreset.Visible = false;                // プリセット削除ボタンVisible=false
                _presetDeleteVisible = false;
                // The combo goes back to the fixed default list instead of device presets.
                cboPreset.DataSource = _cboPresetItemList;
            }
            // プリセットの場合はここでメモリマップの値を削除する
            DragDropMemoryMap.ClearMemoryMap_Preset();
        }
        /// <summary>
        /// プリセット削除押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDeletePreset_MouseClick(object sender, MouseEventArgs e) {
            // Only left clicks act.
            if (e.Button == MouseButtons.Left) {
                APLog.Print("MainForm", APLogLevel.DEBUG, "lblDeletePreset_MouseClick()");
                // プリセットが選択されている場合は処理
                if (_viPresetList != null && _viPresetList.Count != 0) {
                    try {
                        Cursor = Cursors.WaitCursor;
                        // WndMesageに渡す文字列を作成してリストの監視へポストメッセージを送る
                        string pstr = ((int)_areaMode).ToString("d");       // AreaModeを設定
                        pstr += ",";
                        // In the one-area layout the area field is always 0.
                        if (_areaMode == AreaModeType.One) {
                            pstr += "0";                                    // 1面の場合は0を設定
                        } else {
                            pstr += _selectArea.ToString("d");              // それ以外は選択されたエリアを設定
                        }
                        // The combo's SelectedIndex is used directly as an index into
                        // _viPresetList.
                        PresetInfo presetinfo = (PresetInfo)_viPresetList[cboPreset.SelectedIndex];
                        pstr += ",";
                        pstr += presetinfo.PresetID.ToString();             // プリセットＩＤを設定

                        // Posts the preset delete request with the built string to the other
                        // windows.
                        allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_DELETE, pstr);
                    } catch {
                        // Exceptions pass on to the caller; the finally block still restores the
                        // cursor.
                        throw;
                    } finally {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
                // The hit-check bitmap is owned by the form and released here together with the
                // designer components.
                if (_hitcheckBmp != null) {
                    _hitcheckBmp.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
