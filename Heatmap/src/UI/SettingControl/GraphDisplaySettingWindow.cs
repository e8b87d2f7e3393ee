/*
 * Dialog window where the user picks the colors of the user-count graph lines, one button per
 * line. The constructor collects the 24 color buttons in order, so button index i stands for entry
 * i of the color list. Window_Loaded then fetches the AppManager, reads the saved line colors and
 * paints the buttons. Each pick repaints one button and copies all button colors back into the
 * list. After confirmation, the save button stores the list in the settings, saves them and asks
 * the user-count control to redraw its lines.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Data = Heatmap.Data;
using Forms = System.Windows.Forms;
using Manager = Heatmap.Manager;
using Media = System.Windows.Media;
using SystemEnum = Heatmap.Common.SystemEnum;

namespace Heatmap.UI.SettingControl
{
  //--------------------------------------------------
  /// <summary>
  /// 表示グラフ設定受け付け準備
  /// </summary>
  //--------------------------------------------------
  [System.Runtime.InteropServices.ComVisible(false)]
  public partial class GraphDisplaySettingWindow : Window
  {
    /// <summary>
    /// Set in Window_Loaded, not the constructor; the Log, Setting and SettingSave calls in the
    /// click handlers rely on it being set first.
    /// </summary>
    private Manager.AppManager app;
    /// <summary>
    /// The user-count control refreshed after a save, reached through Instance on a new
    /// UserCountMainUserControl.
    /// </summary>
    private UserCountControl.UserCountMainUserControl usercount;

    /// <summary>
    /// Its order must match graphColorList, since both are walked with the same index.
    /// </summary>
    private List<Button> colorButtonList = new List<Button>();                   // 色ボタン一時保存
    private List<Media.SolidColorBrush> graphColorList = new List<Media.SolidColorBrush>(); // グラフ色設定リスト

    private const int GraphControlMax = 24;

    //--------------------------------------------------
    /// <summary>
    /// コンストラクタ
    /// </summary>
    //--------------------------------------------------
    public GraphDisplaySettingWindow()
    {
      // 位置をスクリーンセンターに
      this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

      // The Graph…ColorButton fields exist only after InitializeComponent, so the buttons are
      // collected after it.
      InitializeComponent();

      // Added in line order 1 to 24; inserting or reordering a button shifts the color of every
      // later line.
      colorButtonList.Add(this.Graph1ColorButton);
      colorButtonList.Add(this.Graph2ColorButton);
      colorButtonList.Add(this.Graph3ColorButton);
      colorButtonList.Add(this.Graph4ColorButton);
      colorButtonList.Add(this.Graph5ColorButton);
      colorButtonList.Add(this.Graph6ColorButton);
      colorButtonList.Add(this.Graph7ColorButton);
      colorButtonList.Add(this.Graph8ColorButton);
      colorButtonList.Add(this.Graph9ColorButton);
      colorButtonList.Add(this.Graph10ColorButton);
      colorButtonList.Add(this.Graph11ColorButton);
      colorButtonList.Add(this.Graph12ColorButton);
      colorButtonList.Add(this.Graph13ColorButton);
      colorButtonList.Add(this.Graph14ColorButton);
      colorButtonList.Add(this.Graph15ColorButton);
      colorButtonList.Add(this.Graph16ColorButton);
      colorButtonList.Add(this.Graph17ColorButton);
      colorButtonList.Add(this.Graph18ColorButton);
      colorButtonList.Add(this.Graph19ColorButton);
      colorButtonList.Add(this.Graph20ColorButton);
      colorButtonList.Add(this.Graph21ColorButton);
      colorButtonList.Add(this.Graph22ColorButton);
      colorButtonList.Add(this.Graph23ColorButton);
      colorButtonList.Add(this.Graph24ColorButton);
    }

    //--------------------------------------------------
    /// <summary>
    /// 設定色に変更する
    /// </summary>
    //--------------------------------------------------
    private void UpdateSelectColor()
    {
      // 設定済み色リスト取得
      for (int index = 0; index < graphColorList.Count; index++)
      {
        // The saved list sets the loop bound, so it must not have more entries than there are
        // buttons. With fewer entries, the remaining buttons keep their XAML background.
        colorButtonList[index].Background = graphColorList[index];
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// グラフ色を保存する
    /// </summary>
    //--------------------------------------------------
    private void SaveGraphDisplayList()
    {
      // Copies every button, not just the changed one. graphColorList must already hold as many
      // entries as there are buttons, because the indexer replaces items and does not add them.
      for (int index = 0; index < colorButtonList.Count; index++)
      {
        // Each button background must be a SolidColorBrush for this cast; the backgrounds set by
        // UpdateSelectColor and GraphColorButton_Click are.
        graphColorList[index] = (Media.SolidColorBrush)colorButtonList[index].Background;
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// 画面読み込み終了
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">RoutedEventArgs</param>
    //--------------------------------------------------
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // The null check makes the load-time setup run only once, even if Loaded fires again.
      if (app == null)
      {
        app = new Manager.AppManager().Instance;
        // Replaces the empty initial list with the list returned by the settings; later color
        // picks overwrite its entries.
        graphColorList = app.Setting.usercount.GetLineColorList();
        // 色設定ボタンに色を設定する
        UpdateSelectColor();
      }
      if (usercount == null)
      {
        usercount = new UserCountControl.UserCountMainUserControl().Instance;
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// 閉じるボタン押下イベント
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">RoutedEventArgs</param>
    //--------------------------------------------------
    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
      app.Log.Write( string.Format( @"閉じるボタン押下" ) );

      try
      {
        // ウィンドウを閉じる
        this.Close();
      }
      catch (Exception ex)
      {
        // Any exception from Close is logged instead of being passed on.
        app.Log.Write( string.Format( "設定保存エラー\n{0}", ex.ToString() ) );
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// 色選択ボタン押下イベント
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">RoutedEventArgs</param>
    //--------------------------------------------------
    private void GraphColorButton_Click(object sender, RoutedEventArgs e)
    {
      app.Log.Write( string.Format( @"色選択ボタン押下" ) );

      // Shared by all 24 color buttons; the sender identifies which line is being edited.
      Button button = sender as Button;

      if (button == null)
      {
        return;
      }

      Forms.ColorDialog dlg = new Forms.ColorDialog();
      if (dlg.ShowDialog() == Forms.DialogResult.OK)
      {
        // The WinForms dialog returns a System.Drawing.Color; its alpha, red, green and blue are
        // copied into a WPF Color.
        System.Windows.Media.Color color = Media.Color.FromArgb(dlg.Color.A,dlg.Color.R,dlg.Color.G,dlg.Color.B);
        button.Background = new Media.SolidColorBrush(color);
        // 色配列に格納
        SaveGraphDisplayList();
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// 設定ボタン押下イベント
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">RoutedEventArgs</param>
    //--------------------------------------------------
    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
      app.Log.Write( string.Format( @"設定ボタン押下" ) );

      try
      {
        // Nothing is written unless the user confirms with OK. Cancel leaves the settings
        // untouched, and the picked colors stay only in this window.
        if ( MessageBox.Show(Properties.Resources.STR_MSG_034, Properties.Resources.STR_MSG_023, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.OK) == MessageBoxResult.OK )
        {
          // The work is queued on the dispatcher and runs after this handler returns, so its
          // exceptions are caught by the inner try, not the outer one.
          this.Dispatcher.BeginInvoke(new Action(() =>
          {
            try
            {
              // Order matters: the settings object gets the list before SettingSave, and the
              // user-count control is refreshed only after both.
              app.Setting.usercount.SetLineColorList(graphColorList);
              // 設定有効
              app.SettingSave();
              usercount.GraphLineColor();
              usercount.GrahUpdate();
            }
            catch (Exception ex)
            {
              app.Log.Write( string.Format( "設定ボタンクリックイベントエラー\n{0}", ex.ToString() ) );
            }
            finally
            {
              // Runs even if saving fails, giving the dispatcher a chance to process pending work.
              DoEvents();
            }
          }));
        }
      }
      catch (Exception ex)
      {
        app.Log.Write( string.Format( "設定反映エラー\n{0}", ex.ToString() ) );
      }
    }

    //--------------------------------------------------
    /// <summary>
    /// ダミー処理
    /// </summary>
    //--------------------------------------------------
    private void DoEvents()
    {
      // A nested dispatcher frame that keeps running until the queued callback clears Continue.
      var frame = new System.Windows.Threading.DispatcherFrame();
      var callback = new System.Windows.Threading.DispatcherOperationCallback(obj => { ((System.Windows.Threading.DispatcherFrame)obj).Continue = false; return null; });
      // Queued at Background priority, which is below rendering and input. Pending higher-priority
      // work, such as redrawing the graph, is therefore processed before the frame ends and
      // DoEvents returns.
      System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, callback, frame);
      System.Windows.Threading.Dispatcher.PushFrame(frame);
    }
  }
}
