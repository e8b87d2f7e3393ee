/*
 * WPF control that shows every area passed to Initialize as a checkable row and keeps the chosen
 * areas in setarealist. Initialize must run first, because it stores the full list that every
 * other method reads. SetDefaultAreaCheck or SetCheckArea then fills setarealist, and BindArea
 * builds one AreaData row per area into areaDatas, which is bound to Panel1. The bulk buttons
 * change rows only, and UpdateCheckStatus copies the checked rows back into a fresh setarealist.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;

namespace PersonRegist
{
	/// <summary>
	/// UCSimplePRegAreaSel.xaml の相互作用ロジック
	/// </summary>
	public partial class UCSimplePRegAreaSel :ucDateTimeContain
	{
		/// <summary>
		/// Current selection; BindArea calls Find on it, so it must be non-null before binding.
		/// </summary>
		public List<SaveArea> setarealist { get; set; }	
		private bool _areaenable=false;	
		public List<SaveArea> allarealist { get; set; } 
		private List<SaveArea> _allarea;  		
		public CheckBox AreaList{ get; set; }  		
		private ObservableCollection<AreaData> areaDatas = new ObservableCollection<AreaData>();  				

		public UCSimplePRegAreaSel()
		{
			this.InitializeComponent();

		}
		
		public void Initialize(bool areaenable, List<SaveArea> allarea)
	    {			
			_areaenable=areaenable;
			_allarea = allarea;
		}
		/// <summary>
		/// Marks every area as selected by copying each entry of _allarea into new SaveArea
		/// objects; it does not rebind, so call BindArea afterwards to show the result.
		/// </summary>
		public void SetDefaultAreaCheck()
        {
            if (setarealist == null)
            {
                setarealist = new List<SaveArea>();
            }
			setarealist.Clear();			
			foreach(var area in _allarea)
            {
				setarealist.Add(new SaveArea
				{
					s_area_id = area.s_area_id,
					s_area_name = area.s_area_name,
					s_area_order_no = area.s_area_order_no,
					s_area_regist = area.s_area_regist,
					s_area_unregist= area.s_area_unregist
				});
			}				
	 	}
		/// <summary>
		/// Keeps the caller's list by reference rather than copying it.
		/// </summary>
		public void SetCheckArea(List<SaveArea> chkareas)
        {
			setarealist = chkareas;
			// BindArea reassigns the same areaDatas instance, so clearing the context first makes
			// the binding see a change.
			this.Panel1.DataContext = null;
			this.BindArea();			
		}
		
	
		public void BindArea()
        {
			allarealist = _allarea;
			// The collection is cleared in place rather than replaced, so Panel1 keeps the same
			// instance.
			areaDatas.Clear();

			foreach (var AllArea in allarealist)
			{
				// Matches by s_area_id: with areas 1, 2, 3 and a selection holding only 2, only
				// row 2 starts checked.
				var AreaCheck = setarealist.Find((area) => area.s_area_id == AllArea.s_area_id) != null;
			
				areaDatas.Add(new AreaData
				{
					Id = AllArea.s_area_id,
					IsAreaReg = AllArea.s_area_regist,
					IsAreaUnReg = AllArea.s_area_unregist,					
					AreaName = AllArea.s_area_name,
					AreaChecked = AreaCheck
				});
			}
			
			this.Panel1.DataContext = areaDatas;
			
		}
		private void CheckBoxChanged(object sender, RoutedEventArgs e)
        {           
        }
        /// <summary>
        /// Row view model; IsAlarmON is derived from the flags and the check state.
        /// </summary>
        private class AreaData : INotifyPropertyChanged
        {
            public int Id { get; set; }
            public bool IsAreaReg { get; set; }
            public bool IsAreaUnReg { get; set; }
            public string AreaName { get; set; }
			public Visibility IsAlarmON { get; set; }            
			private bool? _areaChecked;
            public bool? AreaChecked
            {
				get { return _areaChecked; }
                // With both flags set the alarm is always visible; with only the unregister flag
                // it shows when unchecked; with only the register flag it shows when checked; with
                // neither it stays hidden.
                set
                {
                    this._areaChecked = value;
                    if (IsAreaUnReg && IsAreaReg)
                    {
						this.IsAlarmON = Visibility.Visible;
                    }
                    else
                    {
                        if (IsAreaUnReg == true)
                        {
                            if (_areaChecked == true)
                            {
								this.IsAlarmON = Visibility.Hidden;
                            }
                            else
                            {
								this.IsAlarmON = Visibility.Visible;
                            }
                        }
                        else if (IsAreaReg == true)
                        {
                            if (_areaChecked == true)
                            {
								this.IsAlarmON =  Visibility.Visible;
                            }
                            else
                            {
								this.IsAlarmON = Visibility.Hidden;
                            }
                        }
                        else
                        {
							this.IsAlarmON = Visibility.Hidden;
                        }
                    }                    
					this.OnPropertyChanged("AreaChecked");
                    // IsAlarmON raises no notification of its own, so it is raised here.
                    this.OnPropertyChanged("IsAlarmON");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// Goes through the AreaChecked setter, so each row's IsAlarmON updates too.
        /// </summary>
        private void lumpselectButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (var area in areaDatas)
                area.AreaChecked = true;
        }

        private void lumpcancelButton_Click(object sender, RoutedEventArgs e)
        {
            foreach (var area in areaDatas)
                area.AreaChecked = false;
        }
		/// <summary>
		/// Builds a new list instead of editing the old one, which may be the caller's list from
		/// SetCheckArea.
		/// </summary>
		public void UpdateCheckStatus()
        {
            setarealist = new List<SaveArea>();

            foreach (var area in this.areaDatas)
            {
                // Relies on allarealist, which only BindArea assigns.
                var areaFromAll = this.allarealist.Find((a) => a.s_area_id == area.Id);
                if (areaFromAll != null && area.AreaChecked == true)
                {
                    SaveArea saveArea = new SaveArea();
                    saveArea.s_area_id = areaFromAll.s_area_id;
                    saveArea.s_area_name = areaFromAll.s_area_name;
                    saveArea.s_area_order_no = areaFromAll.s_area_order_no;
                    // Only id, name and order are copied; the register and unregister flags keep
                    // their defaults.
                    setarealist.Add(saveArea);
                }
            }

        }

    }
}
