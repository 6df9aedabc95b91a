/*
 * Positions and sizes controls of the Main form as the visual theme, DPI, file list contents and
 * thumbnails mode change. Init records the starting width or location of the drop hint label, the
 * first file list column and the preset combo in the base class's initialDimensions and
 * initialLocations maps. Later adjustments compute from those recorded values, so repeated calls
 * give the same result rather than drifting, and Init must run before any other method. Adjust
 * handles a theme change, places the hint label, then applies DPI tweaks; SourceListColWidth and
 * ResizeCombos are called separately.
 */
using System.Drawing;
using System.Windows.Forms;

using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Constants;
using DVDVideoSoft.AppFx;

namespace FreeVideoToApp
{
    public sealed partial class Main : DvsMain
    {
        /// <summary>
        /// Nested inside Main, so it works on the form's controls and fields directly through
        /// myForm.
        /// </summary>
        private class LayoutAdjuster : DVDVideoSoft.Utils.LayoutAdjusterBase
        {
            /// <summary>
            /// Set by Init with an as cast, so it is null if the form passed in is not a Main, and
            /// the next lines of Init then throw.
            /// </summary>
            Main myForm;
            /// <summary>
            /// Left X of the preset combo captured by ResizeCombos; zero means not yet captured.
            /// </summary>
            int myCombosMargin;
            /// <summary>
            /// Theme mode recorded by the last AdjustOnThemeChange call; starts as non-Vista.
            /// </summary>
            bool myVistaMode = false;

            public override void Init(Form form)
            {
                base.Init(form);
                myForm = form as Main;

                initialDimensions[myForm.DropHintLabel.Name] = myForm.DropHintLabel.Width;
                // The column is keyed by its ToString() text, so SourceListColWidth must use the
                // same expression to read the width back.
                initialDimensions[myForm.FileListView.Columns[0].ToString()] = myForm.FileListView.Columns[0].Width;
                initialLocations[myForm.DropHintLabel.Name] = myForm.DropHintLabel.Location;
                initialDimensions[myForm.ConversionPresetCombo.Name] = myForm.ConversionPresetCombo.Width;
            }

            public void DoThemeDependentStuff(bool useVistaTheme)
            {
                // Both branches start from the recorded location and width, so repeated calls
                // never accumulate offsets: with an initial X of 20 and width 200, the Vista
                // branch gives X 25 and width 195 every time.
                if (useVistaTheme)
                {
                    myForm.DropHintLabel.Location = new Point(initialLocations[myForm.DropHintLabel.Name].X + 5, initialLocations[myForm.DropHintLabel.Name].Y);
                    myForm.DropHintLabel.Width = initialDimensions[myForm.DropHintLabel.Name] - 5;
                }
                else
                {
                    // Without the Vista theme the label moves up 4 pixels and grows 4 pixels wider
                    // instead.
                    myForm.DropHintLabel.Location = new Point(initialLocations[myForm.DropHintLabel.Name].X, initialLocations[myForm.DropHintLabel.Name].Y - 4);
                    myForm.DropHintLabel.Width = initialDimensions[myForm.DropHintLabel.Name] + 4;
                }
            }

            protected override void AdjustOnThemeChange(bool bSet)
            {
                // The background is reapplied only when the requested mode matches the one
                // recorded by the previous call; a differing mode just updates the record at the
                // end.
                bool sameTheme = (bSet == myVistaMode);

                if (sameTheme)
                {
                    if (bSet)
                    {
                        // The list view's background is cut from the form's background image at
                        // the list view's own position and size.
                        myForm.FileListView.SetBackground(DVDVideoSoft.Utils.GraphicsUtils.GetBitmapClip((Bitmap)myForm.BackgroundImage,
                            myForm.FileListView.Location.X, myForm.FileListView.Location.Y,
                            myForm.FileListView.Width, myForm.FileListView.Height));
                    }
                    else
                    {
                        // The non-Vista clip starts two pixels further left.
                        myForm.FileListView.SetBackground(DVDVideoSoft.Utils.GraphicsUtils.GetBitmapClip((Bitmap)myForm.BackgroundImage, myForm.FileListView.Location.X - 2, myForm.FileListView.Location.Y,
                            myForm.FileListView.Width, myForm.FileListView.Height));

                        // With no form background image, the list is repainted explicitly.
                        if (myForm.BackgroundImage == null)
                        {
                            myForm.FileListView.Refresh();
                        }
                    }
                }

                myVistaMode = bSet;
            }

            public override void AdjustOnDpiChange()
            {
                // Only displays above the standard 96 DPI are adjusted; at 96 or below nothing
                // changes.
                if (myForm.dpiX > 96f)
                {
                    // Above 96 DPI the label is stretched to one pixel past the bottom of
                    // ConversionCategoryBox.
                    myForm.FormatLabel.Height = myForm.ConversionCategoryBox.Top + myForm.ConversionCategoryBox.Height - myForm.FormatLabel.Top + 1;
                    myForm.ConversionPresetCombo.PreciseHeight = 34;
                }
            }

            public override void Adjust(bool visualStylesEnabled, bool themeChanged)
            {
                if (themeChanged)
                {
                    // The combo is notified with the form's own visualStylesEnabled field, while
                    // the background adjustment uses the parameter.
                    myForm.ConversionPresetCombo.OnSystemThemeChanged(myForm.visualStylesEnabled);
                    AdjustOnThemeChange(visualStylesEnabled);
                }

                // The hint label's placement runs on every Adjust, not only when the theme changes.
                DoThemeDependentStuff(visualStylesEnabled);

                // DPI tweaks are reapplied on every Adjust, after any theme handling.
                AdjustOnDpiChange();
            }

            public void SourceListColWidth()
            {
                System.Drawing.Rectangle itemsRect;
                if (myForm.FileListView.Items.Count > 0)
                {
                    itemsRect = myForm.FileListView.Items[0].Bounds;
                    // The first item's height times the item count estimates the rows' total
                    // height; for example 10 items of 17 pixels give 170, which exceeds a
                    // 150-pixel list, so the column is narrowed 22 pixels from its recorded width
                    // and the background image is not drawn.
                    if (itemsRect.Height * myForm.FileListView.Items.Count > myForm.FileListView.Height)
                    {
                        myForm.FileListView.DrawBackgroundImage = false;
                        myForm.FileListView.Columns[0].Width = initialDimensions[myForm.FileListView.Columns[0].ToString()] - 22;
                    }
                    else
                    {
                        myForm.FileListView.DrawBackgroundImage = true;
                        myForm.FileListView.Columns[0].Width = initialDimensions[myForm.FileListView.Columns[0].ToString()];
                    }
                }
                else
                {
                    // An empty list restores the recorded column width and background drawing.
                    myForm.FileListView.DrawBackgroundImage = true;
                    myForm.FileListView.Columns[0].Width = initialDimensions[myForm.FileListView.Columns[0].ToString()];
                }
            }

            public void ResizeCombos(bool thumbnailsMode)
            {
                int difference;

                // The margin is captured on the first call; a combo sitting at X 0 is captured
                // again on each call.
                if (myCombosMargin == 0)
                    myCombosMargin = myForm.ConversionPresetCombo.Location.X;

                // Moving the combo back to the margin while shrinking its width by the same
                // difference keeps its right edge fixed: margin 100 and current X 80 give a
                // difference of 20, so X becomes 100 and the width drops by 20.
                difference = myCombosMargin - myForm.ConversionPresetCombo.Location.X;
                myForm.ConversionPresetCombo.Location = new System.Drawing.Point(myCombosMargin,
                    myForm.ConversionPresetCombo.Location.Y);
                myForm.ConversionPresetCombo.Size = new System.Drawing.Size(myForm.ConversionPresetCombo.Size.Width - difference,
                    myForm.ConversionPresetCombo.Size.Height);

                // Fills in the preset combo's base width if Init recorded zero.
                if (initialDimensions[myForm.ConversionPresetCombo.Name] == 0)
                    initialDimensions[myForm.ConversionPresetCombo.Name] = myForm.ConversionPresetCombo.Width;

                if (thumbnailsMode)
                {
                    myForm.ConversionCategoryBox.Visible = false;
                    myForm.ConversionCategoryBox.Visible = false;

                    // Takes the space freed by the hidden category combo: the preset combo widens
                    // by the gap between its left edge and the category combo's, then moves onto
                    // the category combo's left edge. The width must be set before the move,
                    // because it reads the preset combo's current X.
                    myForm.ConversionPresetCombo.Width = initialDimensions[myForm.ConversionPresetCombo.Name] + (myForm.ConversionPresetCombo.Location.X - myForm.ConversionCategoryBox.Location.X);
                    myForm.ConversionPresetCombo.Location = new System.Drawing.Point(myForm.ConversionCategoryBox.Location.X,
                        myForm.ConversionPresetCombo.Location.Y);
                }
            }
        }
    }
}
