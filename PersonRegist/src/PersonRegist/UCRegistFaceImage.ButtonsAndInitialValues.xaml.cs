/*
 * Handles the face-image registration window's cancel, clear and clipboard-blocking events, and
 * resets its inputs and control states. The clear handler opens UCRegistFaceImageDialog modally.
 * Only when that dialog leaves iBtnVal at 0 does it call initializesValues to restore images and
 * personal-data fields, set the drag-and-drop area for the current screenClass, and then call
 * initializesStatus to decide which controls are editable. Both helpers wrap any exception in
 * FaceMatchingException and rethrow it. The event handlers catch it, pass it to
 * ExceptionAfterProc.AfterProc and mark the routed event handled.
 */
using System;
using System.Windows.Controls;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Media;
using System.Windows.Media.Imaging;


using System.Windows;

namespace PersonRegist
{
    public partial class UCRegistFaceImage
    {
        /// <summary>
        /// 顔画像入力
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch(Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                // Marking the event handled after an error stops the routed event from travelling
                // further.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 個人情報が入力される欄について、コピー、ペーストを無効にする
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void textBox_PreviewExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                // Only copy, cut and paste are blocked; handling them in the preview phase keeps
                // the text box from running them, while every other command passes through
                // untouched.
                if (e.Command == System.Windows.Input.ApplicationCommands.Copy || e.Command == System.Windows.Input.ApplicationCommands.Cut || e.Command == System.Windows.Input.ApplicationCommands.Paste)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 顔画像入力　クリアボタン
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void clearButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UCRegistFaceImageDialog uc = new UCRegistFaceImageDialog();
                // Setting Owner ties the dialog to this window; ShowDialog blocks, so iBtnVal is
                // read only after the dialog has closed.
                uc.Owner = this;
                uc.ShowDialog();

                // Any iBtnVal other than 0 leaves the screen exactly as it was.
                if (uc.iBtnVal == 0)
                {
                    initializesValues();
                    // クリアボタンを押したら、「画像をドラッグしてドロップ」欄にも画像が表示されていたら、
                    // 「顔の検出」ボタンは「入力」扱いなほうがいい。
                    if (screenClass == REGIST_CLASS.DISP_NEW || screenClass == REGIST_CLASS.DISP_ADD)
                    {
                        // For the DISP_NEW and DISP_ADD states the face-input button and drop
                        // target are turned off; every other state re-enables them and resets
                        // isNewFaceAdd.
                        dialogButton.IsEnabled = false;
                        dialogTB.AllowDrop = false;
                    }
                    else
                    {
                        dialogButton.IsEnabled = true;
                        dialogTB.AllowDrop   = true;
                        isNewFaceAdd         = false;
                    }

                    // Runs after initializesValues so the editability rules apply to fields that
                    // have already been cleared.
                    initializesStatus(screenClass);
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// クリアボタンを押した時の、初期化下処理
        /// </summary>
        private void initializesValues()
        {
            try
            {
                // 登録ボタンから新規画像の入力の場合
                if (screenClass == REGIST_CLASS.FILE_NEW)
                {
                    // For FILE_NEW the preview falls back to the bundled placeholder image and
                    // only the first registration slot is emptied.
                    previewImage.Source     = new BitmapImage(new Uri("/PersonRegist;component/Resources/gender_unknown_2.png", UriKind.Relative));
                    previewBorder.BorderBrush = null;
                    registListImages[0].Source = null;

                    registListBorders[0].BorderBrush = System.Windows.Media.Brushes.White;
                }
                // 登録ボタンから既存の人物を変更の場合
                else if (screenClass == REGIST_CLASS.FILE_ADD || screenClass == REGIST_CLASS.DISP_ADD)
                {
                    // Restores the face count and main-face index from the org copies, so the loop
                    // below covers exactly the faces that were registered.
                    registFaces       = orgRegistFaces;
                    mainFaceIndex     = orgMainFaceIndex;

                    // 登録されていた画像に戻す
                    // DBからの画像は取得出来ないのでキャッシュからコピー
                    for (int i = 0; i < registFaces; i++)
                    {
                        // Images come from the initRegImage cache. For example, with registFaces 2
                        // and mainFaceIndex 1, slots 0 and 1 are refilled with white borders, then
                        // slot 1 turns blue and becomes the preview.
                        registListImages[i].Source       = initRegImage[i];
                        registListBorders[i].ContextMenu = cmenu;
                        registListBorders[i].BorderBrush = System.Windows.Media.Brushes.White;

                        rtAlarmMatchingInfoId[i] = orgRtAlarmMatchingInfoId[i];
                    }

                    registListBorders[mainFaceIndex].BorderBrush = System.Windows.Media.Brushes.Blue;
                    previewImage.Source = registListImages[mainFaceIndex].Source;

                    if (screenClass == REGIST_CLASS.FILE_ADD) // 対策
                    {
                        // For FILE_ADD the slot after the last registered face is blanked only if
                        // it exists; with registFaces equal to MAX_FACE_REGIST no extra slot is
                        // touched.
                        if (registFaces < MAX_FACE_REGIST)
                        {
                            registListImages[registFaces].Source       = null;
                            registListBorders[registFaces].ContextMenu = cmenu;
                            registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.White;
                        }
                    }
                    else
                    {
                        // For DISP_ADD, the slot right after the registered faces shows imgSrc
                        // with a lime border.
                        registListImages[registFaces].Source       = imgSrc;
                        registListBorders[registFaces].BorderBrush = System.Windows.Media.Brushes.Lime;
                    }
                }

                // pictureListIndex of -1 means nothing is selected, so only a real index has its
                // highlight removed before the reset to -1.
                if(pictureListIndex >= 0) // 対策
                    borders[pictureListIndex].BorderBrush = System.Windows.Media.Brushes.White;

                pictureListIndex = -1;

                faceAddButton.IsEnabled = false;
                
                lastNameTB.Clear();
                firstNameTB.Clear();
                ageTB.Clear();
                genderRB1.IsChecked = false;
                genderRB2.IsChecked = false;
                // Gender defaults to the third radio button instead of leaving none checked.
                genderRB3.IsChecked = true;
                remarksTB.Clear();
                ComboCategory.SelectedIndex = 0;
                // The slider goes back to 1.0 and the category combo goes back to its first entry.
                uc_Sliderbar.SliderCurrentValue = 1d;
                chk_Disp.IsChecked = false;
            }
            catch(Exception ex)
            {
                // Wrapping lets the calling event handler treat every failure as
                // FaceMatchingException.
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// 画面の過疎化の一部　状態ステータスの状態遷移を起こしたときのコンポーネントの値変更
        /// </summary>
        /// <param name="status">状態ステータス</param>
        private void initializesStatus(REGIST_CLASS status)
        {
            try
            {
                // DISP_NEW, FILE_ADD and DISP_ADD make the personal-data fields editable; any
                // other state, FILE_NEW included, makes them read-only.
                if (status == REGIST_CLASS.DISP_NEW
                    || status == REGIST_CLASS.FILE_ADD
                    || status == REGIST_CLASS.DISP_ADD)
                {
                    lastNameTB.IsReadOnly   = false;
                    firstNameTB.IsReadOnly  = false;
                    ageTB.IsReadOnly        = false;
                    genderRB1.IsEnabled     = true;
                    genderRB2.IsEnabled     = true;
                    genderRB3.IsEnabled     = true;
                    remarksTB.IsEnabled     = true;
                    ComboCategory.IsEnabled = true;
                    // Even in an editable state, OK stays disabled while isDetectFace1stTime is
                    // true.
                    if (isDetectFace1stTime)
                    {
                        okButton.IsEnabled = false;
                    }
                    else
                    {
                        okButton.IsEnabled = true;
                    }
                    clearButton.IsEnabled = true;
                    uc_Sliderbar.IsEnabled = true;
                    chk_Disp.IsEnabled = true;
                }
                else
                {
                    lastNameTB.IsReadOnly   = true;
                    firstNameTB.IsReadOnly  = true;
                    ageTB.IsReadOnly        = true;
                    genderRB1.IsEnabled     = false;
                    genderRB2.IsEnabled     = false;
                    genderRB3.IsEnabled     = false;
                    remarksTB.IsEnabled     = false;
                    ComboCategory.IsEnabled = false;
                    okButton.IsEnabled      = false;
                    clearButton.IsEnabled   = false;                    
                    uc_Sliderbar.IsEnabled = false;
                    //検出状況表示欄が入力不可である
                    chk_Disp.IsEnabled = false;

                    // Every Border in pictureList is reset to white so no picture stays
                    // highlighted; the cast assumes each item is a Border.
                    foreach (Border border in pictureList.Items)
                    {
                        border.BorderBrush = System.Windows.Media.Brushes.White;
                    }
                }
            }
            catch(Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }
    }

}
