using System.Drawing;
using System.Windows.Forms;

using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Constants;
using DVDVideoSoft.AppFx;

namespace FreeVideoToApp
{
    public sealed partial class Main : DvsMain
    {
        private class LayoutAdjuster : DVDVideoSoft.Utils.LayoutAdjusterBase
        {
            Main myForm;
            int myCombosMargin;
            bool myVistaMode = false;

            /// <summary>
            /// Init must run before any other member, because every adjustment reads myForm and the
            /// starting values recorded here.
            /// </summary>
            public override void Init(Form form)
            {
                base.Init(form);
                myForm = form as Main;

                initialDimensions[myForm.mainToolStrip.Name] = myForm.mainToolStrip.Width;
                initialDimensions[myForm.sourceList.Columns[0].ToString()] = myForm.sourceList.Columns[0].Width;
                initialLocations[myForm.mainToolStrip.Name] = myForm.mainToolStrip.Location;
                initialDimensions[myForm.mainCombo.Name] = myForm.mainCombo.Width;
            }

            public void DoThemeDependentStuff(bool useVistaTheme)
            {
                if (useVistaTheme)
                {
                    // Offsets are applied to the starting location and width recorded in Init, so
                    // repeated calls never add up.
                    myForm.mainToolStrip.Location = new Point(initialLocations[myForm.mainToolStrip.Name].X + 5, initialLocations[myForm.mainToolStrip.Name].Y);
                    myForm.mainToolStrip.Width = initialDimensions[myForm.mainToolStrip.Name] - 5;
                }
                else
                {
                    myForm.mainToolStrip.Location = new Point(initialLocations[myForm.mainToolStrip.Name].X, initialLocations[myForm.mainToolStrip.Name].Y - 4);
                    myForm.mainToolStrip.Width = initialDimensions[myForm.mainToolStrip.Name] + 4;
                }
            }

            protected override void AdjustOnThemeChange(bool bSet)
            {
                // The background is clipped only when the theme matches the previous call.
                // myVistaMode starts false, so a first call with true skips clipping and only
                // records the mode.
                bool sameTheme = (bSet == myVistaMode);

                if (sameTheme)
                {
                    if (bSet)
                    {
                        myForm.sourceList.SetBackground(DVDVideoSoft.Utils.GraphicsUtils.GetBitmapClip((Bitmap)myForm.BackgroundImage,
                            myForm.sourceList.Location.X, myForm.sourceList.Location.Y,
                            myForm.sourceList.Width, myForm.sourceList.Height));
                    }
                    else
                    {
                        // Without visual styles the clip starts 2 pixels further left.
                        myForm.sourceList.SetBackground(DVDVideoSoft.Utils.GraphicsUtils.GetBitmapClip((Bitmap)myForm.BackgroundImage, myForm.sourceList.Location.X - 2, myForm.sourceList.Location.Y,
                            myForm.sourceList.Width, myForm.sourceList.Height));

                        if (myForm.BackgroundImage == null)
                        {
                            myForm.sourceList.Refresh();
                        }
                    }
                }

                myVistaMode = bSet;
            }

            public override void AdjustOnDpiChange()
            {
                if (myForm.dpiX > 96f)
                {
                    // Above 96 DPI the label is stretched to one pixel past the bottom of
                    // formatCombo.
                    myForm.speedToolStripLabel.Height = myForm.formatCombo.Top + myForm.formatCombo.Height - myForm.speedToolStripLabel.Top + 1;
                    myForm.mainCombo.PreciseHeight = 34;
                }
            }

            public override void Adjust(bool visualStylesEnabled, bool themeChanged)
            {
                if (themeChanged)
                {
                    myForm.mainCombo.OnSystemThemeChanged(myForm.visualStylesEnabled);
                    AdjustOnThemeChange(visualStylesEnabled);
                }

                // Toolbar placement runs on every Adjust, not only when the theme changes.
                DoThemeDependentStuff(visualStylesEnabled);

                AdjustOnDpiChange();
            }

            public void SourceListColWidth()
            {
                System.Drawing.Rectangle itemsRect;
                if (myForm.sourceList.Items.Count > 0)
                {
                    itemsRect = myForm.sourceList.Items[0].Bounds;
                    // Rows are assumed to share the first row's height. When they overflow the
                    // list, the column narrows by 22 pixels from its starting width and the
                    // background image is turned off. With no rows, or rows that fit, the starting
                    // width and background come back.
                    if (itemsRect.Height * myForm.sourceList.Items.Count > myForm.sourceList.Height)
                    {
                        myForm.sourceList.DrawBackgroundImage = false;
                        myForm.sourceList.Columns[0].Width = initialDimensions[myForm.sourceList.Columns[0].ToString()] - 22;
                    }
                    else
                    {
                        myForm.sourceList.DrawBackgroundImage = true;
                        myForm.sourceList.Columns[0].Width = initialDimensions[myForm.sourceList.Columns[0].ToString()];
                    }
                }
                else
                {
                    myForm.sourceList.DrawBackgroundImage = true;
                    myForm.sourceList.Columns[0].Width = initialDimensions[myForm.sourceList.Columns[0].ToString()];
                }
            }

            public void ResizeCombos(bool thumbnailsMode)
            {
                int difference;

                // Zero means no margin recorded yet, so the first call fixes the margin at the
                // combo's current left edge. Later calls shift the combo back to it and change the
                // width by the same amount, so the right edge stays where it is.
                if (myCombosMargin == 0)
                    myCombosMargin = myForm.mainCombo.Location.X;

                difference = myCombosMargin - myForm.mainCombo.Location.X;
                myForm.mainCombo.Location = new System.Drawing.Point(myCombosMargin,
                    myForm.mainCombo.Location.Y);
                myForm.mainCombo.Size = new System.Drawing.Size(myForm.mainCombo.Size.Width - difference,
                    myForm.mainCombo.Size.Height);

                // A recorded width of zero is replaced by the current one, so the width used later
                // is taken after the margin correction.
                if (initialDimensions[myForm.mainCombo.Name] == 0)
                    initialDimensions[myForm.mainCombo.Name] = myForm.mainCombo.Width;

                if (thumbnailsMode)
                {
                    myForm.generateIPodCombo.Visible = false;
                    myForm.formatCombo.Visible = false;

                    // Takes the space freed by the hidden format combo: mainCombo widens by the
                    // gap between its left edge and formatCombo's, then moves onto formatCombo's
                    // left edge. The width must be set before the move, because it reads
                    // mainCombo's current X.
                    myForm.mainCombo.Width = initialDimensions[myForm.mainCombo.Name] + (myForm.mainCombo.Location.X - myForm.formatCombo.Location.X);
                    myForm.mainCombo.Location = new System.Drawing.Point(myForm.formatCombo.Location.X,
                        myForm.mainCombo.Location.Y);
                }
            }
        }
    }
}
