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

                initialDimensions[myForm.FkyssixWoi.Name] = myForm.FkyssixWoi.Width;
                initialDimensions[myForm.s.Columns[0].ToString()] = myForm.s.Columns[0].Width;
                initialLocations[myForm.FkyssixWoi.Name] = myForm.FkyssixWoi.Location;
                initialDimensions[myForm.sP3skuL7w1.Name] = myForm.sP3skuL7w1.Width;
            }

            public void DoThemeDependentStuff(bool useVistaTheme)
            {
                if (useVistaTheme)
                {
                    // Offsets are applied to the starting location and width recorded in Init, so
                    // repeated calls never add up.
                    myForm.FkyssixWoi.Location = new Point(initialLocations[myForm.FkyssixWoi.Name].X + 5, initialLocations[myForm.FkyssixWoi.Name].Y);
                    myForm.FkyssixWoi.Width = initialDimensions[myForm.FkyssixWoi.Name] - 5;
                }
                else
                {
                    myForm.FkyssixWoi.Location = new Point(initialLocations[myForm.FkyssixWoi.Name].X, initialLocations[myForm.FkyssixWoi.Name].Y - 4);
                    myForm.FkyssixWoi.Width = initialDimensions[myForm.FkyssixWoi.Name] + 4;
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
                        myForm.s.SetBackground(DVDVideoSoft.Utils.GraphicsUtils.GetBitmapClip((Bitmap)myForm.BackgroundImage,
                            myForm.s.Location.X, myForm.s.Location.Y,
                            myForm.s.Width, myForm.s.Height));
                    }
                    else
                    {
                        // Without visual styles the clip starts 2 pixels further left.
                        myForm.s.SetBackground(DVDVideoSoft.Utils.GraphicsUtils.GetBitmapClip((Bitmap)myForm.BackgroundImage, myForm.s.Location.X - 2, myForm.s.Location.Y,
                            myForm.s.Width, myForm.s.Height));

                        if (myForm.BackgroundImage == null)
                        {
                            myForm.s.Refresh();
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
                    myForm.HOlsWjFBgh.Height = myForm.YhSsVQRP4M.Top + myForm.YhSsVQRP4M.Height - myForm.HOlsWjFBgh.Top + 1;
                    myForm.sP3skuL7w1.PreciseHeight = 34;
                }
            }

            public override void Adjust(bool visualStylesEnabled, bool themeChanged)
            {
                if (themeChanged)
                {
                    myForm.sP3skuL7w1.OnSystemThemeChanged(myForm.visualStylesEnabled);
                    AdjustOnThemeChange(visualStylesEnabled);
                }

                // Toolbar placement runs on every Adjust, not only when the theme changes.
                DoThemeDependentStuff(visualStylesEnabled);

                AdjustOnDpiChange();
            }

            public void SourceListColWidth()
            {
                System.Drawing.Rectangle itemsRect;
                if (myForm.s.Items.Count > 0)
                {
                    itemsRect = myForm.s.Items[0].Bounds;
                    // Rows are assumed to share the first row's height. When they overflow the
                    // list, the column narrows by 22 pixels from its starting width and the
                    // background image is turned off. With no rows, or rows that fit, the starting
                    // width and background come back.
                    if (itemsRect.Height * myForm.s.Items.Count > myForm.s.Height)
                    {
                        myForm.s.DrawBackgroundImage = false;
                        myForm.s.Columns[0].Width = initialDimensions[myForm.s.Columns[0].ToString()] - 22;
                    }
                    else
                    {
                        myForm.s.DrawBackgroundImage = true;
                        myForm.s.Columns[0].Width = initialDimensions[myForm.s.Columns[0].ToString()];
                    }
                }
                else
                {
                    myForm.s.DrawBackgroundImage = true;
                    myForm.s.Columns[0].Width = initialDimensions[myForm.s.Columns[0].ToString()];
                }
            }

            public void ResizeCombos(bool thumbnailsMode)
            {
                int difference;

                // Zero means no margin recorded yet, so the first call fixes the margin at the
                // combo's current left edge. Later calls shift the combo back to it and change the
                // width by the same amount, so the right edge stays where it is.
                if (myCombosMargin == 0)
                    myCombosMargin = myForm.sP3skuL7w1.Location.X;

                difference = myCombosMargin - myForm.sP3skuL7w1.Location.X;
                myForm.sP3skuL7w1.Location = new System.Drawing.Point(myCombosMargin,
                    myForm.sP3skuL7w1.Location.Y);
                myForm.sP3skuL7w1.Size = new System.Drawing.Size(myForm.sP3skuL7w1.Size.Width - difference,
                    myForm.sP3skuL7w1.Size.Height);

                // A recorded width of zero is replaced by the current one, so the width used later
                // is taken after the margin correction.
                if (initialDimensions[myForm.sP3skuL7w1.Name] == 0)
                    initialDimensions[myForm.sP3skuL7w1.Name] = myForm.sP3skuL7w1.Width;

                if (thumbnailsMode)
                {
                    myForm.YhSsVQRP4M.Visible = false;
                    myForm.YhSsVQRP4M.Visible = false;

                    // Takes the space freed by the hidden format combo: mainCombo widens by the
                    // gap between its left edge and formatCombo's, then moves onto formatCombo's
                    // left edge. The width must be set before the move, because it reads
                    // mainCombo's current X.
                    myForm.sP3skuL7w1.Width = initialDimensions[myForm.sP3skuL7w1.Name] + (myForm.sP3skuL7w1.Location.X - myForm.YhSsVQRP4M.Location.X);
                    myForm.sP3skuL7w1.Location = new System.Drawing.Point(myForm.YhSsVQRP4M.Location.X,
                        myForm.sP3skuL7w1.Location.Y);
                }
            }
        }
    }
}
