/*
 * Hosts face-matching setting tabs; TabItem_Selected calls UpdateInformation on
 * FaceInnerBehaviorSetting each time it handles a tab selection.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
	/// <summary>
	/// FaceMatchingPart.xaml の相互作用ロジック
	/// </summary>
	public partial class FaceMatchingPart : Grid
	{
		public FaceMatchingPart()
		{
			InitializeComponent();
		}

		private void TabItem_Selected( object sender, RoutedEventArgs e )
		{
			FaceInnerBehaviorSetting.UpdateInformation();
		}
	}
}
