/*
 * Holds the video settings panel: a resolution list, window mode and vsync choices, and a graphics
 * quality track bar. LoadDisplayModes fills the shared mDisplayModeList through the native call
 * and narrows it to modes of one refresh rate within size bounds read from resources.
 * SelectDisplayMode then lists those modes in the resolution box, and GetSelectedDisplayMode maps
 * the chosen index back into the same array, so the list must not change between the two. The
 * Navigate methods and ToggleDropDown move focus and selections for directional input. Entering or
 * leaving the track bar turns the border highlight on or off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App;
using Option;

using Launcher.Properties;

namespace Launcher
{
    public class VideoConfig : UserControl
    {
        public VideoConfig()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
            
            // Starts empty. Its DisplayModes array stays null until LoadDisplayModes fills it, and
            // SelectDisplayMode and GetSelectedDisplayMode check for that null.
            this.mDisplayModeList = new DisplayModeList();

            this.labelWindowMode_.Text = Resources.XXXXX00170;
            this.labelWindowModeRemark_.Text = Resources.XXXXX00256;
            this.labelResolution_.Text = Resources.XXXXX00169;
            this.labelVSyncMode_.Text = Resources.XXXXX00171;
            // Each limit is parsed from a resource string, and int.Parse throws FormatException on
            // a non-numeric value. Minimum and Maximum are set before Value because TrackBar
            // rejects a Value outside its current range.
            this.graphicsQualityTrackBar_.Minimum = int.Parse(Resources.kGraphicsQualityMinimum);
            this.graphicsQualityTrackBar_.Maximum = int.Parse(Resources.kGraphicsQualityMaximum);
            this.graphicsQualityTrackBar_.Value = int.Parse(Resources.kGraphicsQualityDefaultValue);
            this.graphicsQualityTrackBar_.TickFrequency = int.Parse(Resources.kGraphicsQualityTickFrequency);
            this.graphicsQualityTitle_.Text = Resources.XXXXX00172;
            this.graphicsQualityLabelHigh_.Text = Resources.XXXXX00175;
            this.graphicsQualityLabelLow_.Text = Resources.XXXXX00174;
            this.graphicsQualityBorder_.IsHighlighted = false;
        }

		// -------------------------------------------------------------------
		private DisplayMode[] getMatchingPreferredRefreshRateResolution(DisplayMode[] displayModes)
		{
			// Returns null only when no mode has the preferred refresh rate at all. If some do but
			// none fall inside the size bounds, it returns an empty array, and LoadDisplayModes
			// goes on to the higher and lower rate fallbacks.
			bool foundRate = false;

			// The preferred rate, like the size bounds below, is parsed from resources on every
			// call.
			int preferredRefreshRate = int.Parse(Resources.kDisplayDefaultRefreshRate);
			
			// This pass only records whether the preferred rate exists; it does not stop at the
			// first hit.
			foreach (DisplayMode displayMode in displayModes) {
				if (preferredRefreshRate == displayMode.RefreshRate) {
					foundRate = true;
				}
			}

			if (foundRate) {
				// FindAll keeps the input order, and every size bound is inclusive, so a mode
				// exactly at a lower or upper width or height is kept.
				return Array.FindAll(displayModes,
					delegate(DisplayMode displayMode) {
						return (
							preferredRefreshRate == displayMode.RefreshRate &&
							displayMode.Width >= int.Parse(Resources.kResolutionLowerWidth) &&
							int.Parse(Resources.kResolutionUpperWidth) >= displayMode.Width &&
							displayMode.Height >= int.Parse(Resources.kResolutionLowerHeight) &&
							int.Parse(Resources.kResolutionUpperHeight) >= displayMode.Height
						);
				});
			} else {
				return null;
			}
		}

		// -------------------------------------------------------------------
		private DisplayMode[] getMatchingPreferredHighRefreshRateResolution(DisplayMode[] displayModes)
		{
			bool foundRate = false;

			int preferredRefreshRate = int.Parse(Resources.kDisplayDefaultRefreshRate);
			// Starting at int.MaxValue lets the first rate above the preferred one be taken, then
			// replaced by any smaller rate still above it. With a preferred 60 and rates 50, 75
			// and 144, selectedHz ends at 75.
			int selectedHz = int.MaxValue;

			foreach (DisplayMode displayMode in displayModes) {
				if (preferredRefreshRate < displayMode.RefreshRate && displayMode.RefreshRate < selectedHz) {
					selectedHz = displayMode.RefreshRate;
					foundRate = true;
				}
			}

			if (foundRate) {
				// Only modes at exactly that rate and inside the size bounds are kept, so the
				// result can be empty even though foundRate is true.
				return Array.FindAll(displayModes,
					delegate(DisplayMode displayMode) {
						return (
							selectedHz == displayMode.RefreshRate &&
							displayMode.Width >= int.Parse(Resources.kResolutionLowerWidth) &&
							int.Parse(Resources.kResolutionUpperWidth) >= displayMode.Width &&
							displayMode.Height >= int.Parse(Resources.kResolutionLowerHeight) &&
							int.Parse(Resources.kResolutionUpperHeight) >= displayMode.Height
						);
				});
			} else {
				// Null means no rate above the preferred one exists.
				return null;
			}
		}

		// -------------------------------------------------------------------
		private DisplayMode[] getMatchingPreferredLowRefreshRateResolution(DisplayMode[] displayModes)
		{
			bool foundRate = false;

			int preferredRefreshRate = int.Parse(Resources.kDisplayDefaultRefreshRate);
			// Starting at int.MinValue keeps the highest rate below the preferred one. With a
			// preferred 60 and rates 50, 56 and 75, selectedHz ends at 56.
			int selectedHz = int.MinValue;

			foreach (DisplayMode displayMode in displayModes) {
				if (selectedHz < displayMode.RefreshRate && displayMode.RefreshRate < preferredRefreshRate) {
					selectedHz = displayMode.RefreshRate;
					foundRate = true;
				}
			}

			if (foundRate) {
				return Array.FindAll(displayModes,
					delegate(DisplayMode displayMode) {
						return (
							selectedHz == displayMode.RefreshRate &&
							displayMode.Width >= int.Parse(Resources.kResolutionLowerWidth) &&
							int.Parse(Resources.kResolutionUpperWidth) >= displayMode.Width &&
							displayMode.Height >= int.Parse(Resources.kResolutionLowerHeight) &&
							int.Parse(Resources.kResolutionUpperHeight) >= displayMode.Height
						);
				});
			} else {
				// Null means no rate below the preferred one exists.
				return null;
			}
		}

		// -------------------------------------------------------------------
		public void LoadDisplayModes()
		{
			// Old entries are zeroed in place before the native call, which receives the list by
			// reference to fill it.
			if (this.mDisplayModeList.DisplayModes != null) {
				Array.Clear(this.mDisplayModeList.DisplayModes, 0, this.mDisplayModeList.DisplayModes.Length);
			}

			// A failed enumeration shows an error box but does not stop the method; the null check
			// below ends it if no modes were produced.
			if (!LauncherNative.EnumDisplayModes(ref this.mDisplayModeList)) {
				MessageBox2.Show("DirectX is bad", Resources.kErrorTitle);
			}

			if (this.mDisplayModeList.DisplayModes == null) {
				return;
			}

			// The fallbacks run in a fixed order: the preferred rate first, then the nearest
			// higher rate, then the nearest lower rate. The first non-empty result replaces the
			// full list.
			DisplayMode[] displayModes = getMatchingPreferredRefreshRateResolution(this.mDisplayModeList.DisplayModes);
			if (displayModes != null && displayModes.Length > 0) {
				this.mDisplayModeList.DisplayModes = displayModes;
				return;
			}

			DisplayMode[] displayModesHigh = getMatchingPreferredHighRefreshRateResolution(this.mDisplayModeList.DisplayModes);
			if (displayModesHigh != null && displayModesHigh.Length > 0) {
				this.mDisplayModeList.DisplayModes = displayModesHigh;
				return;
			}

			// The lower-rate result is stored even when it is null or empty. After this method,
			// DisplayModes may be null or hold no entries, and SelectDisplayMode then returns
			// false either way.
			DisplayMode[] displayModesLow = getMatchingPreferredLowRefreshRateResolution(this.mDisplayModeList.DisplayModes);

			this.mDisplayModeList.DisplayModes = displayModesLow;
		}

        //======================================================================
        // Choose setting description      
        //----------------------------------------------------------------------
        public void SetWindowMode( bool isWindowMode )
        {
            {
                // Items are cleared before refilling so repeated calls add no duplicates. Index 0
                // means windowed.
                videoWindowModeBox_.Items.Clear();
                videoWindowModeBox_.Items.Add( Resources.XXXXX00177 );
                videoWindowModeBox_.Items.Add( Resources.XXXXX00176 );
                videoWindowModeBox_.SelectedIndex = isWindowMode ? 0 : 1;
            }
        }

        public bool IsWindowMode()
        {
            // A SelectedIndex of -1, meaning no selection, counts as not windowed.
            return ( videoWindowModeBox_.SelectedIndex == 0 );
        }

        //----------------------------------------------------------------------
        public bool SelectDisplayMode( DisplayMode displaymode )
        {
            {
                // The box is cleared before the null check, so a missing list leaves it empty.
                videoResolutionBox_.Items.Clear();
                if ( ( mDisplayModeList == null ) || ( mDisplayModeList.DisplayModes == null ) )
                {
                    return false;
                }
                bool sizeMatched = false;
                int i = 0;
                // Items are added in array order, so each combo index equals the array index that
                // GetSelectedDisplayMode later looks up.
                foreach ( DisplayMode temp in mDisplayModeList.DisplayModes )
                {
                    videoResolutionBox_.Items.Add( temp.Width.ToString() + " x " + temp.Height.ToString()
                        + " (" + temp.RefreshRate.ToString() + "Hz)" );
                    // Only width and height are compared, not refresh rate. The loop does not
                    // break, so the last matching entry is selected.
                    if ( ( displaymode.Width == temp.Width ) && ( displaymode.Height == temp.Height ) )
                    {
                        videoResolutionBox_.SelectedIndex = i;
                        sizeMatched = true;
                    }
                    ++i;
                }
                // The fallback passes try the same width, then the same height, then any narrower
                // mode, and each keeps its last match. With modes 1280x720, 1600x900 and 2560x1440
                // and a request for 1920x1200, only the narrower pass matches, at 1280 and 1600,
                // so index 1 is selected.
                if ( !sizeMatched )
                {
                    int index = 0;
                    foreach ( DisplayMode temp in mDisplayModeList.DisplayModes )
                    {
                        if ( displaymode.Width == temp.Width )
                        {
                            videoResolutionBox_.SelectedIndex = index;
                            sizeMatched = true;
                        }
                        ++index;
                    }
                }

                if ( !sizeMatched )
                {
                    int index = 0;
                    foreach ( DisplayMode temp in mDisplayModeList.DisplayModes )
                    {
                        if ( displaymode.Height == temp.Height )
                        {
                            videoResolutionBox_.SelectedIndex = index;
                            sizeMatched = true;
                        }
                        ++index;
                    }
                }

                if ( !sizeMatched )
                {
                    int index = 0;
                    foreach ( DisplayMode temp in mDisplayModeList.DisplayModes )
                    {
                        if ( temp.Width < displaymode.Width )
                        {
                            videoResolutionBox_.SelectedIndex = index;
                            sizeMatched = true;
                        }
                        ++index;
                    }
                }
                // When nothing matched, the first entry, if any, is chosen.
                if ( !sizeMatched && videoResolutionBox_.Items.Count > 0 )
                {
                    videoResolutionBox_.SelectedIndex = 0;
                }
                // True for a match in any pass, so it does not mean the exact size was found.
                return sizeMatched;
            }
        }

        public DisplayMode GetSelectedDisplayMode()
        {
            if ( ( mDisplayModeList == null ) || ( mDisplayModeList.DisplayModes == null ) )
            {
                return new DisplayMode();
            }
            // Walks the array to the element at the combo's SelectedIndex. An index of -1 or past
            // the end falls through to a newly constructed DisplayMode.
            int index = 0;
            foreach ( DisplayMode temp in mDisplayModeList.DisplayModes )
            {
                if ( index == videoResolutionBox_.SelectedIndex )
                {
                    return temp;
                }
                ++index;
            }

            return new DisplayMode();
        }

        //----------------------------------------------------------------------
        public void SetVSyncMode( bool isEnable )
        {
            {
                // Same two-item pattern as SetWindowMode, with index 0 meaning vsync enabled.
                videoVsyncModeBox_.Items.Clear();
                videoVsyncModeBox_.Items.Add( Resources.XXXXX00181 );
                videoVsyncModeBox_.Items.Add( Resources.XXXXX00182 );
                videoVsyncModeBox_.SelectedIndex = isEnable ? 0 : 1;
            }
        }

        public bool IsVSyncEnabled()
        {
            return ( videoVsyncModeBox_.SelectedIndex == 0 );
        }

        //======================================================================
        // Graphic quality description
        //----------------------------------------------------------------------
        public void SetGraphicsQuality( int value )
        {
            // The value is clamped into the track bar range first, since an out-of-range Value
            // throws. With Minimum 0 and Maximum 4, 7 becomes 4 and -2 becomes 0.
            graphicsQualityTrackBar_.Value = Math.Max(
                graphicsQualityTrackBar_.Minimum,
                Math.Min( value, graphicsQualityTrackBar_.Maximum )
            );
        }

        public int GetGraphicsQuality()
        {
            return graphicsQualityTrackBar_.Value;
        }

        //----------------------------------------------------------------------
        public void FocusResolution()
        {
            // Gives the resolution box focus so the Navigate methods, which act only on a focused
            // control, have a starting point.
            videoResolutionBox_.Focus();
        }

        // ---------------------------------------------------------------------
        public Option.NavigationResult NavigateLeft()
        {
            // Left and right move between the resolution box and the window mode box beside it,
            // and step the track bar by one within its limits. The vsync box has no sideways move.
            if ( videoWindowModeBox_.Focused )
            {
                videoResolutionBox_.Focus();
            }
            else if ( graphicsQualityTrackBar_.Focused )
            {
                graphicsQualityTrackBar_.Value = Math.Max( graphicsQualityTrackBar_.Value - 1,
                    graphicsQualityTrackBar_.Minimum );
            }
            return Option.NavigationResult.InTab;
        }

        // ---------------------------------------------------------------------
        public Option.NavigationResult NavigateRight()
        {
            if ( videoResolutionBox_.Focused )
            {
                videoWindowModeBox_.Focus();
            }
            else if ( graphicsQualityTrackBar_.Focused )
            {
                graphicsQualityTrackBar_.Value =
                    Math.Min( graphicsQualityTrackBar_.Value + 1, graphicsQualityTrackBar_.Maximum );
            }
            return Option.NavigationResult.InTab;
        }

        //----------------------------------------------------------------------
        public Option.NavigationResult NavigateUp()
        {
            // With a list open, up moves the selection back one, stopping at 0. With it closed,
            // vsync moves focus to resolution and the track bar moves it to vsync, while the
            // window mode and resolution boxes stay put.
            if ( videoWindowModeBox_.Focused )
            {
                if ( videoWindowModeBox_.DroppedDown )
                {
                    videoWindowModeBox_.SelectedIndex = Math.Max( videoWindowModeBox_.SelectedIndex - 1, 0 );
                }
            }
            else if ( videoResolutionBox_.Focused )
            {
                if ( videoResolutionBox_.DroppedDown )
                {
                    videoResolutionBox_.SelectedIndex = Math.Max( videoResolutionBox_.SelectedIndex - 1, 0 );
                }
            }
            else if ( videoVsyncModeBox_.Focused )
            {
                if ( videoVsyncModeBox_.DroppedDown )
                {
                    videoVsyncModeBox_.SelectedIndex = Math.Max( videoVsyncModeBox_.SelectedIndex - 1, 0 );
                }
                else
                {
                    videoResolutionBox_.Focus();
                }
            }
            else if ( graphicsQualityTrackBar_.Focused )
            {
                videoVsyncModeBox_.Focus();
            }
            return Option.NavigationResult.InTab;
        }

        // ---------------------------------------------------------------------
        public Option.NavigationResult NavigateDown()
        {
            // With a list open, down moves the selection forward one, stopping at the last item.
            // With it closed, focus moves from resolution to vsync to the track bar, and the
            // window mode box stays put.
            if ( videoWindowModeBox_.Focused )
            {
                if ( videoWindowModeBox_.DroppedDown )
                {
                    videoWindowModeBox_.SelectedIndex =
                        Math.Min( videoWindowModeBox_.SelectedIndex + 1, videoWindowModeBox_.Items.Count - 1 );
                }
            }
            else if ( videoResolutionBox_.Focused )
            {
                if ( videoResolutionBox_.DroppedDown )
                {
                    videoResolutionBox_.SelectedIndex =
                        Math.Min( videoResolutionBox_.SelectedIndex + 1, videoResolutionBox_.Items.Count - 1 );
                }
                else
                {
                    videoVsyncModeBox_.Focus();
                }
            }
            else if ( videoVsyncModeBox_.Focused )
            {
                if ( videoVsyncModeBox_.DroppedDown )
                {
                    videoVsyncModeBox_.SelectedIndex =
                        Math.Min( videoVsyncModeBox_.SelectedIndex + 1, videoVsyncModeBox_.Items.Count - 1 );
                }
                else
                {
                    graphicsQualityTrackBar_.Focus();
                }
            }
            else if ( graphicsQualityTrackBar_.Focused )
            {
                // Down on the track bar is the only path that asks the caller to leave this tab.
                return Option.NavigationResult.NextTab;
            }
            return Option.NavigationResult.InTab;
        }

        //---------------------------------------------------------------------- 
        public void ToggleDropDown()
        {
            // The Navigate methods read DroppedDown to decide between changing the selection and
            // moving focus. The track bar has no list and is ignored here.
            if ( videoWindowModeBox_.Focused )
            {
                videoWindowModeBox_.DroppedDown = !videoWindowModeBox_.DroppedDown;
            }
            else if ( videoResolutionBox_.Focused )
            {
                videoResolutionBox_.DroppedDown = !videoResolutionBox_.DroppedDown;
            }
            else if ( videoVsyncModeBox_.Focused )
            {
                videoVsyncModeBox_.DroppedDown = !videoVsyncModeBox_.DroppedDown;
            }
        }

        //----------------------------------------------------------------------
        public void Placeholder()
        {
        }

		//-----------------------------------------------------------------------
		private void TrackBar_Enter(object sender, EventArgs e)
		{
			// The IsHighlighted setter only invalidates; Refresh repaints at once so the border
			// appears without waiting for the next paint cycle.
			this.graphicsQualityBorder_.IsHighlighted = true;
			this.graphicsQualityBorder_.Refresh();
			
		}

		//-----------------------------------------------------------------------
		private void TrackBar_Leave(object sender, EventArgs e)
		{
			this.graphicsQualityBorder_.IsHighlighted = false;
			this.graphicsQualityBorder_.Refresh();
		}

        #region Component designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.labelWindowMode_ = new System.Windows.Forms.Label();
			this.labelResolution_ = new System.Windows.Forms.Label();
			this.videoResolutionBox_ = new System.Windows.Forms.ComboBox();
			this.videoWindowModeBox_ = new System.Windows.Forms.ComboBox();
			this.videoVsyncModeBox_ = new System.Windows.Forms.ComboBox();
			this.labelVSyncMode_ = new System.Windows.Forms.Label();
			this.labelWindowModeRemark_ = new System.Windows.Forms.Label();
			this.graphicsQualityTrackBar_ = new System.Windows.Forms.TrackBar();
			this.graphicsQualityLabelHigh_ = new System.Windows.Forms.Label();
			this.graphicsQualityLabelLow_ = new System.Windows.Forms.Label();
			this.graphicsQualityTitle_ = new System.Windows.Forms.Label();
			this.graphicsQualityBorder_ = new AccentGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.graphicsQualityTrackBar_)).BeginInit();
			this.graphicsQualityBorder_.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelResolution_
			// 
			this.labelResolution_.Location = new System.Drawing.Point(3, 17);
			this.labelResolution_.Name = "labelResolution_";
			this.labelResolution_.Size = new System.Drawing.Size(183, 12);
			this.labelResolution_.TabIndex = 0;
			this.labelResolution_.Text = "*Resolution";
			// 
			// labelWindowMode_
			// 
			this.labelWindowMode_.Location = new System.Drawing.Point(204, 17);
			this.labelWindowMode_.Name = "labelWindowMode_";
			this.labelWindowMode_.Size = new System.Drawing.Size(185, 12);
			this.labelWindowMode_.TabIndex = 1;
			this.labelWindowMode_.Text = "*Window mode";
			// 
			// videoResolutionBox_
			// 
			this.videoResolutionBox_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
			this.videoResolutionBox_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.videoResolutionBox_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.videoResolutionBox_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
			this.videoResolutionBox_.FormattingEnabled = true;
			this.videoResolutionBox_.Location = new System.Drawing.Point(3, 32);
			this.videoResolutionBox_.Name = "videoResolutionBox_";
			this.videoResolutionBox_.Size = new System.Drawing.Size(183, 20);
			this.videoResolutionBox_.TabIndex = 2;
			// 
			// videoWindowModeBox_
			// 
			this.videoWindowModeBox_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
			this.videoWindowModeBox_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.videoWindowModeBox_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.videoWindowModeBox_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
			this.videoWindowModeBox_.FormattingEnabled = true;
			this.videoWindowModeBox_.Location = new System.Drawing.Point(206, 32);
			this.videoWindowModeBox_.Name = "videoWindowModeBox_";
			this.videoWindowModeBox_.Size = new System.Drawing.Size(183, 20);
			this.videoWindowModeBox_.TabIndex = 3;
			// 
			// videoVsyncModeBox_
			// 
			this.videoVsyncModeBox_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
			this.videoVsyncModeBox_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.videoVsyncModeBox_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.videoVsyncModeBox_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
			this.videoVsyncModeBox_.FormattingEnabled = true;
			this.videoVsyncModeBox_.Location = new System.Drawing.Point(3, 131);
			this.videoVsyncModeBox_.Name = "videoVsyncModeBox_";
			this.videoVsyncModeBox_.Size = new System.Drawing.Size(183, 20);
			this.videoVsyncModeBox_.TabIndex = 4;
			// 
			// labelVSyncMode_
			// 
			this.labelVSyncMode_.Location = new System.Drawing.Point(3, 116);
			this.labelVSyncMode_.Name = "labelVSyncMode_";
			this.labelVSyncMode_.Size = new System.Drawing.Size(183, 12);
			this.labelVSyncMode_.TabIndex = 5;
			this.labelVSyncMode_.Text = "*VSync";
			// 
			// labelWindowModeRemark_
			// 
			this.labelWindowModeRemark_.Location = new System.Drawing.Point(206, 70);
			this.labelWindowModeRemark_.Name = "labelWindowModeRemark_";
			this.labelWindowModeRemark_.Size = new System.Drawing.Size(182, 136);
			this.labelWindowModeRemark_.TabIndex = 6;
			this.labelWindowModeRemark_.Text = "*Window mode remark";
			// 
			// graphicsQualityTrackBar_
			// 
			this.graphicsQualityTrackBar_.LargeChange = 1;
			this.graphicsQualityTrackBar_.Location = new System.Drawing.Point(6, 18);
			this.graphicsQualityTrackBar_.Maximum = 4;
			this.graphicsQualityTrackBar_.Name = "graphicsQualityTrackBar_";
			this.graphicsQualityTrackBar_.Size = new System.Drawing.Size(367, 45);
			this.graphicsQualityTrackBar_.TabIndex = 7;
			this.graphicsQualityTrackBar_.Enter += new System.EventHandler(this.TrackBar_Enter);
			this.graphicsQualityTrackBar_.Leave += new System.EventHandler(this.TrackBar_Leave);
			// 
			// graphicsQualityLabelHigh_
			// 
			this.graphicsQualityLabelHigh_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.graphicsQualityLabelHigh_.AutoSize = true;
			this.graphicsQualityLabelHigh_.Location = new System.Drawing.Point(339, 51);
			this.graphicsQualityLabelHigh_.Name = "graphicsQualityLabelHigh_";
			this.graphicsQualityLabelHigh_.Size = new System.Drawing.Size(34, 12);
			this.graphicsQualityLabelHigh_.TabIndex = 8;
			this.graphicsQualityLabelHigh_.Text = "*High";
			this.graphicsQualityLabelHigh_.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// graphicsQualityLabelLow_
			// 
			this.graphicsQualityLabelLow_.AutoSize = true;
			this.graphicsQualityLabelLow_.Location = new System.Drawing.Point(6, 51);
			this.graphicsQualityLabelLow_.Name = "graphicsQualityLabelLow_";
			this.graphicsQualityLabelLow_.Size = new System.Drawing.Size(31, 12);
			this.graphicsQualityLabelLow_.TabIndex = 9;
			this.graphicsQualityLabelLow_.Text = "*Low";
			// 
			// graphicsQualityTitle_
			// 
			this.graphicsQualityTitle_.Location = new System.Drawing.Point(1, 206);
			this.graphicsQualityTitle_.Name = "graphicsQualityTitle_";
			this.graphicsQualityTitle_.Size = new System.Drawing.Size(383, 16);
			this.graphicsQualityTitle_.TabIndex = 10;
			this.graphicsQualityTitle_.Text = "*Graphics quality settings";
			// 
			// graphicsQualityBorder_
			// 
			this.graphicsQualityBorder_.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
			this.graphicsQualityBorder_.IsHighlighted = false;
			this.graphicsQualityBorder_.Controls.Add(this.graphicsQualityLabelLow_);
			this.graphicsQualityBorder_.Controls.Add(this.graphicsQualityLabelHigh_);
			this.graphicsQualityBorder_.Controls.Add(this.graphicsQualityTrackBar_);
			this.graphicsQualityBorder_.Location = new System.Drawing.Point(5, 225);
			this.graphicsQualityBorder_.Name = "graphicsQualityBorder_";
			this.graphicsQualityBorder_.Size = new System.Drawing.Size(379, 74);
			this.graphicsQualityBorder_.TabIndex = 11;
			this.graphicsQualityBorder_.TabStop = false;
			// 
			// VideoConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
			this.Controls.Add(this.graphicsQualityTitle_);
			this.Controls.Add(this.labelWindowModeRemark_);
			this.Controls.Add(this.labelVSyncMode_);
			this.Controls.Add(this.videoVsyncModeBox_);
			this.Controls.Add(this.videoWindowModeBox_);
			this.Controls.Add(this.videoResolutionBox_);
			this.Controls.Add(this.labelWindowMode_);
			this.Controls.Add(this.labelResolution_);
			this.Controls.Add(this.graphicsQualityBorder_);
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
			this.Name = "VideoConfig";
			this.Size = new System.Drawing.Size(392, 393);
			((System.ComponentModel.ISupportInitialize)(this.graphicsQualityTrackBar_)).EndInit();
			this.graphicsQualityBorder_.ResumeLayout(false);
			this.graphicsQualityBorder_.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is disposed only when disposing is true, that is, from an explicit
            // Dispose rather than a finalizer. base.Dispose then releases the control and its
            // children.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        //---------------------------------------------------------------------- 
        private DisplayModeList mDisplayModeList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelWindowMode_;
        private System.Windows.Forms.Label labelResolution_;
        private System.Windows.Forms.ComboBox videoResolutionBox_;
        private System.Windows.Forms.ComboBox videoWindowModeBox_;
        private System.Windows.Forms.ComboBox videoVsyncModeBox_;
        private System.Windows.Forms.Label labelVSyncMode_;
        private System.Windows.Forms.Label labelWindowModeRemark_;
        private System.Windows.Forms.TrackBar graphicsQualityTrackBar_;
        private System.Windows.Forms.Label graphicsQualityLabelHigh_;
        private System.Windows.Forms.Label graphicsQualityLabelLow_;
        private System.Windows.Forms.Label graphicsQualityTitle_;
        /// <summary>
        /// Holds the track bar and its two end labels, and draws the highlight border while the
        /// track bar has focus.
        /// </summary>
        private AccentGroupBox graphicsQualityBorder_;
    }
}
