/*
 * Lays out camera thumbnails in the grid ThumbanilListGrid and fills them with placeholder view
 * models. CreateThumbnailList builds one of two layouts. The single-camera layout has one label,
 * the two paging buttons and a RowCount by ColumnCount block of ThumbnailListPart cells. The
 * multi-camera layout has a label and ColumnCount cells in each of RowCount rows. InsertThumbnail
 * then walks the grid's children by their Grid.Column values and gives each cell a new
 * ThumbnailListPartViewModel. RowCount, ColumnCount, PrevButton and NextButton must be set before
 * a build, and InsertThumbnail finds cells only after one.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    public partial class ThumbnailList
    {
        public static readonly DependencyProperty RowCountProperty = DependencyProperty.Register(
            "RowCount", typeof(int), typeof(ThumbnailList), new PropertyMetadata(0));
        public static readonly DependencyProperty ColumnCountProperty = DependencyProperty.Register(
            "ColumnCount", typeof(int), typeof(ThumbnailList), new PropertyMetadata(0));
        public static readonly DependencyProperty CameraCountProperty = DependencyProperty.Register(
            "CameraCount", typeof(int), typeof(ThumbnailList), new PropertyMetadata(0));
        /// <summary>
        /// Must be non-null before CreateThumbnailList builds a layout, since it calls SetValue on
        /// both buttons and moves them into the grid.
        /// </summary>
        public static readonly DependencyProperty PrevButtonProperty = DependencyProperty.Register(
            "PrevButton", typeof(Button), typeof(ThumbnailList), new PropertyMetadata(null));
        public static readonly DependencyProperty NextButtonProperty = DependencyProperty.Register(
            "NextButton", typeof(Button), typeof(ThumbnailList), new PropertyMetadata(null));

        public int RowCount
        {
            get { return (int)GetValue(RowCountProperty); }
            set { SetValue(RowCountProperty, value); }
        }
        public int ColumnCount
        {
            get { return (int)GetValue(ColumnCountProperty); }
            set { SetValue(ColumnCountProperty, value); }
        }
        public int CameraCount
        {
            get { return (int)GetValue(CameraCountProperty); }
            set { SetValue(CameraCountProperty, value); }
        }
        public Button PrevButton
        {
            get { return (Button)GetValue(PrevButtonProperty); }
            set { SetValue(PrevButtonProperty, value); }
        }
        public Button NextButton
        {
            get { return (Button)GetValue(NextButtonProperty); }
            set { SetValue(NextButtonProperty, value); }
        }

        public ThumbnailList()
        {
            InitializeComponent();
        }
        public void CreateThumbnailList(int camCnt)
        {
            bool isDifferentCameraCountMode = false;
            // A rebuild happens only when the count crosses between single (1 or less) and multi
            // (more than 1): 0 to 1 and 1 to 3 rebuild, but 3 to 4 keeps the old grid while
            // CameraCount still becomes 4; an unchanged count never rebuilds.
            if (camCnt != CameraCount)
            {
                if (camCnt <= 1 || CameraCount <= 1)
                {
                    // Column definitions exist only after an earlier build, so the first call
                    // skips clearing; clearing Children also detaches PrevButton and NextButton,
                    // which WPF requires before they can join a panel again.
                    if (ThumbanilListGrid.ColumnDefinitions.Count != 0)
                    {
                        ThumbanilListGrid.Children.Clear();
                        ThumbanilListGrid.RowDefinitions.Clear();
                        ThumbanilListGrid.ColumnDefinitions.Clear();
                    }
                    isDifferentCameraCountMode = true;
                }
            }
            // Stored even without a rebuild; InsertThumbnail picks its branch from this value.
            this.CameraCount = camCnt;

            // A change to 0 or below clears the grid but matches neither branch, leaving it empty.
            if (CameraCount == 1 && isDifferentCameraCountMode)
            {
                // Four columns: label 1*, prev Auto, thumbnails 8*, next Auto; after the buttons
                // take their width, the label gets 1/9 of the rest and the thumbnail block 8/9.
                ThumbanilListGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                ThumbanilListGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
                ThumbanilListGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(8, GridUnitType.Star) });
                ThumbanilListGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });

                // The `as` cast leaves the background null if the looked-up resource is not a
                // Brush.
                Border border = new Border() { Background = ResourceAssistant.GetResources("ASMAreaBackgroundBrush") as System.Windows.Media.Brush, BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(), Margin = new Thickness(1) };
                border.SetValue(Grid.ColumnProperty, 0);

                ThumbanilListGrid.Children.Add(border);
                PrevButton.SetValue(Grid.ColumnProperty, 1);
                ThumbanilListGrid.Children.Add(PrevButton);

                Grid partsArea = new Grid();
                partsArea.SetValue(Grid.ColumnProperty, 2);

                ThumbanilListGrid.Children.Add(partsArea);
                NextButton.SetValue(Grid.ColumnProperty, 3);
                ThumbanilListGrid.Children.Add(NextButton);

                // Fixed label; InsertThumbnail does not relabel in single mode.
                TextBlock textBlock = new TextBlock() { VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center, Text = "Camera1" };
                border.Child = textBlock;

                // The nested partsArea gets equal star rows and columns with one ThumbnailListPart
                // per cell, added row by row; RowCount 2 and ColumnCount 4 give 8 cells, and a
                // zero count gives none.
                for (int rowIdx = 0; rowIdx < RowCount; rowIdx++)
                {
                    partsArea.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                }
                for (int columnIdx = 0; columnIdx < ColumnCount; columnIdx++)
                {
                    partsArea.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                }
                for (int rowIdx = 0; rowIdx < RowCount; rowIdx++)
                {
                    for (int columnIdx = 0; columnIdx < ColumnCount; columnIdx++)
                    {
                        ThumbnailListPart thumbnailListPart = new ThumbnailListPart();
                        thumbnailListPart.SetValue(Grid.RowProperty, rowIdx);
                        thumbnailListPart.SetValue(Grid.ColumnProperty, columnIdx);
                        partsArea.Children.Add(thumbnailListPart);
                    }
                }
            }
            else if (CameraCount > 1 && isDifferentCameraCountMode)
            {
                // One star row per RowCount, and ColumnCount + 3 columns: index 0 is the label at
                // 1*, indexes 1 and ColumnCount + 2 are Auto button columns, and the rest are
                // thumbnail columns at 2*. ColumnCount 4 gives 7 columns: label 0, prev 1, cells 2
                // to 5, next 6.
                for (int rowIdx = 0; rowIdx < RowCount; rowIdx++)
                {
                    ThumbanilListGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                }
                for (int columnIdx = 0; columnIdx < ColumnCount + 3; columnIdx++)
                {
                    if (columnIdx == 0)
                    {
                        ThumbanilListGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    }
                    else if (columnIdx == 1 || columnIdx == ColumnCount + 2)
                    {
                        ThumbanilListGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
                    }
                    else
                    {
                        ThumbanilListGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(2, GridUnitType.Star) });
                    }
                }
                PrevButton.SetValue(Grid.ColumnProperty, 1);
                PrevButton.SetValue(Grid.RowProperty, 0);
                // A RowSpan of RowCount makes each button one tall strip beside all rows.
                PrevButton.SetValue(Grid.RowSpanProperty, RowCount);
                // The buttons are added before any cell, so they come first in Children, ahead of
                // the labels and parts that InsertThumbnail walks.
                ThumbanilListGrid.Children.Add(PrevButton);

                NextButton.SetValue(Grid.ColumnProperty, ColumnCount + 2);
                NextButton.SetValue(Grid.RowProperty, 0);
                NextButton.SetValue(Grid.RowSpanProperty, RowCount);
                ThumbanilListGrid.Children.Add(NextButton);

                // Each row gets a label border at column 0 with an empty TextBlock, which
                // InsertThumbnail fills, and one part per thumbnail column; button columns get
                // nothing here.
                for (int rowIdx = 0; rowIdx < RowCount; rowIdx++)
                {
                    for (int columnIdx = 0; columnIdx < ColumnCount + 3; columnIdx++)
                    {
                        if (columnIdx == 0)
                        {
                            Border border = new Border() { Background = ResourceAssistant.GetResources("ASMAreaBackgroundBrush") as System.Windows.Media.Brush, BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(), Margin = new Thickness(1) };
                            TextBlock textBlock = new TextBlock() { VerticalAlignment = VerticalAlignment.Center };
                            border.Child = textBlock;
                            border.SetValue(Grid.RowProperty, rowIdx);
                            border.SetValue(Grid.ColumnProperty, columnIdx);
                            ThumbanilListGrid.Children.Add(border);
                        }
                        else if (columnIdx != 1 && columnIdx != ColumnCount + 2)
                        {
                            ThumbnailListPart thumbnailListPart = new ThumbnailListPart();
                            thumbnailListPart.SetValue(Grid.RowProperty, rowIdx);
                            thumbnailListPart.SetValue(Grid.ColumnProperty, columnIdx);
                            ThumbanilListGrid.Children.Add(thumbnailListPart);
                        }
                    }
                }
            }
        }
        public void InsertThumbnail()
        {
            // Only partsArea sits at column 2 of the outer grid, so this finds it and fills its
            // cells; the label and the buttons at columns 1 and 3 are passed over.
            if (CameraCount == 1)
            {
                // Counts cells in Children order, which is row by row as they were added.
                int i = 0;
                Grid outerGrid = this.ThumbanilListGrid;
                foreach (UIElement element in outerGrid.Children)
                {
                    int column = (int)element.GetValue(Grid.ColumnProperty);
                    int row = (int)element.GetValue(Grid.RowProperty);

                    if (column == 2)
                    {
                        foreach (UIElement element2 in (element as Grid).Children)
                        {
                            int column2 = (int)element2.GetValue(Grid.ColumnProperty);
                            int row2 = (int)element2.GetValue(Grid.RowProperty);

                            ThumbnailListPart thumbnailListPart = (element2 as ThumbnailListPart);

                            ThumbnailListPartViewModel thumbnailListPartViewModel = new ThumbnailListPartViewModel();

                            // The time is now plus i minutes, formatted as the current culture's
                            // default DateTime string; the cell with i = 3 shows now + 180
                            // seconds.
                            thumbnailListPartViewModel.ThumbnailTime = DateTime.Now.AddSeconds(60 * i).ToString();
                            // Each cell gets its own BitmapImage built from the same pack-relative
                            // resource path.
                            thumbnailListPartViewModel.ActiveXForThumbNailImage = new BitmapImage(new Uri(@"/asm300ope;component/Temp/Screen6_4K.png", UriKind.RelativeOrAbsolute));

                            thumbnailListPart.DataContext = thumbnailListPartViewModel;
                            i++;
                        }
                    }
                }
            }
            else
            {
                // In multi mode the counter advances for each label and each thumbnail but not for
                // the buttons, because continue skips the increment.
                int i = 0;
                Grid outerGrid = this.ThumbanilListGrid;
                foreach (UIElement element in outerGrid.Children)
                {
                    int column = (int)element.GetValue(Grid.ColumnProperty);
                    int row = (int)element.GetValue(Grid.RowProperty);

                    if (column != 0)
                    {
                        // These columns hold PrevButton and NextButton, not parts.
                        if (column == 1 || column == ColumnCount + 2)
                        {
                            continue;
                        }
                        else
                        {
                            // Every other non-zero column holds a ThumbnailListPart from the
                            // multi-camera build; the shared counter steps the times one minute
                            // per label or cell in Children order.
                            ThumbnailListPart thumbnailListPart = (element as ThumbnailListPart);

                            ThumbnailListPartViewModel thumbnailListPartViewModel = new ThumbnailListPartViewModel();

                            thumbnailListPartViewModel.ThumbnailTime = DateTime.Now.AddSeconds(60 * i).ToString();
                            thumbnailListPartViewModel.ActiveXForThumbNailImage = new BitmapImage(new Uri(@"/asm300ope;component/Temp/Screen6_4K.png", UriKind.RelativeOrAbsolute));

                            thumbnailListPart.DataContext = thumbnailListPartViewModel;
                        }
                    }
                    else
                    {
                        // Column 0 holds a row label border; its text takes the counter value at
                        // this point in the walk.
                        var border = (element as Border);
                        var textBlock = border.Child as TextBlock;
                        textBlock.Text = $"Camera{i}";
                        textBlock.HorizontalAlignment = HorizontalAlignment.Center;
                        textBlock.VerticalAlignment = VerticalAlignment.Center;
                    }
                    i++;
                }
            }
        }
    }
}
