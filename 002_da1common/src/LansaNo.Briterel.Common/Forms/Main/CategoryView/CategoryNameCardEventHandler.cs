/*
 * Paints drop-position feedback and horizontal row separator lines for the category name cards.
 * The constructor hooks one Paint handler onto the outer card panel, and a second onto the card
 * container and its flow layout panel. Both handlers scan the cards in the container's first child
 * control. They draw a vertical marker right of the first card flagged for insertion after it,
 * when that card has no right neighbour. They then draw a light and a dark horizontal line for
 * every ThumbnailHeight step, differing only in how they handle the container's vertical position.
 */
using System;
using LansaNo.Briterel.Common.Forms.Common;
using System.Windows.Forms;
using System.Drawing;
using LansaNo.Briterel.Common.Properties;

namespace LansaNo.Briterel.Common.Forms.Main.CategoryView
{
    public class CategoryNameCardEventHandler : BaseEventHandler
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CategoryNameCardEventHandler(MainForm mainForm) : base(mainForm)
        {
            // The outer panel gets the handler that offsets its row lines by the container's
            // scroll position.
            mainForm.CategoryNameCardPanel.Paint += new PaintEventHandler(CategoryNameCardPanel_Paint);

            // The container and its flow layout panel share the second handler, so each draws the
            // same pattern with its own Graphics.
            mainForm.categoryNameCatdContainer.Paint += new PaintEventHandler(CategoryNameCardPanel_Paint2);
            mainForm.categoryNameCatdContainer.flowLayoutPanel.Paint += new PaintEventHandler(CategoryNameCardPanel_Paint2);
        }

        /// <summary>
        /// 描画とかしたりする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CategoryNameCardPanel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Walks the children of the container's first child control in order; non-card
                // controls are skipped, and the first hidden card stops the scan.
                foreach (Control control in mainForm.categoryNameCatdContainer.Controls[0].Controls)
                {
                    var card = control as CategoryNameCardNode;
                    if (card != null)
                    {
                        if (!card.Visible)
                        {
                            break;
                        }
                        // Every branch below ends the scan, so only the first card with any drop
                        // feedback is considered, and at most one marker is drawn per paint.
                        if (card.DraggingDestinationFeedback != DraggingDestinationFeedback.None)
                        {
                            // A marker is drawn only for InsertToNext on a card with no RightNode;
                            // any other feedback, or an existing right neighbour, ends the scan
                            // without drawing.
                            if (card.DraggingDestinationFeedback != DraggingDestinationFeedback.InsertToNext) //挿入できるのは、右側のみ
                            {
                                break;
                            } else if(card.RightNode != null)
                            {
                                break;
                            }
                            // The marker is 14 px wide, starts 4 px left of the card's right edge
                            // and 1 px below its top, and is as tall as the card's left border
                            // picture box. The card's Right and Top are in its parent's
                            // coordinates.
                            var rect = new Rectangle(card.Right - 4, card.Top + 1, 14, card.borderLeftPictureBox.Height);
                            var top = Resources.border_move_vertical_top;
                            var dotLine = Resources.border_move_vertical_dot;
                            var bottom = Resources.border_move_vertical_bottom;

                            var topRectangle = new Rectangle(rect.X, rect.Y, rect.Width, 10);
                            var bottomRectangle = new Rectangle(rect.X, rect.Y + rect.Height - 9, rect.Width, 9);

                            // The middle band lies between the 10 px top cap and the 9 px bottom
                            // cap; for a height of 50 it starts at Y+10 and is 31 px high, ending
                            // at Y+41.
                            var middleRectangle = new Rectangle(rect.X, rect.Y + 10, rect.Width, rect.Height - 19);

                            var dotLineRectangle = new Rectangle(middleRectangle.X, middleRectangle.Y, middleRectangle.Width, 7);

                            e.Graphics.DrawImage(top, topRectangle);
                            e.Graphics.DrawImage(bottom, bottomRectangle);

                            // Stacks 7 px dot tiles while a tile's bottom minus 2 stays within the
                            // middle band. In the 50 px example, tiles start at Y+10, Y+17, Y+24
                            // and Y+31, and a fifth (bottom Y+45, 43 > 41) is not drawn.
                            while ((dotLineRectangle.Bottom - 2) <= middleRectangle.Bottom)
                            {
                                e.Graphics.DrawImage(dotLine, dotLineRectangle);
                                dotLineRectangle.Y += 7;
                            }

                            break;
                        }
                    }
                }


                // The light pen draws each row's top line and the dark pen draws its bottom line.
                using (var penBold = new Pen(Color.FromArgb(174, 174, 174)))
                using (var pen = new Pen(Color.FromArgb(56, 56, 56)))
                {
                    // Each iteration draws one row, stopping once a bottom line passes the panel's
                    // height; 10000 caps the loop.
                    for (int i = 1; i <= 10000; i++)
                    {
                        var pointUpper = new Point(mainForm.CategoryNameCardPanel.ClientRectangle.X, i == 1 ? 0 : (i - 1) * mainForm.categoryNameCatdContainer.ThumbnailHeight);
                        var pointUpperWidth = new Point(mainForm.CategoryNameCardPanel.ClientRectangle.Width, i == 1 ? 0 : (i - 1) * mainForm.categoryNameCatdContainer.ThumbnailHeight);

                        // Shifts lines by the container's Y modulo the row height so they follow
                        // scrolling. C# keeps the dividend's sign, so with ThumbnailHeight 40 and
                        // Location.Y -50 the offset is -10: row 1 spans -10 to 29 and row 2 starts
                        // at 30. A ThumbnailHeight of zero throws here and lands in the catch.
                        pointUpper.Y = pointUpper.Y + mainForm.categoryNameCatdContainer.Location.Y % mainForm.categoryNameCatdContainer.ThumbnailHeight;

                        pointUpperWidth.Y = pointUpperWidth.Y + mainForm.categoryNameCatdContainer.Location.Y % mainForm.categoryNameCatdContainer.ThumbnailHeight;

                        e.Graphics.DrawLine(penBold, pointUpper, pointUpperWidth);



                        // The bottom line sits one pixel above the next row's top line, so at each
                        // boundary a dark line lies directly above a light one.
                        var y1 = mainForm.categoryNameCatdContainer.ThumbnailHeight * i - 1;
                        var point = new Point(mainForm.CategoryNameCardPanel.ClientRectangle.X, y1);
                        var pointWidth = new Point(mainForm.CategoryNameCardPanel.ClientRectangle.Width, y1);

                        point.Y = point.Y + mainForm.categoryNameCatdContainer.Location.Y % mainForm.categoryNameCatdContainer.ThumbnailHeight;

                        pointWidth.Y = pointWidth.Y + mainForm.categoryNameCatdContainer.Location.Y % mainForm.categoryNameCatdContainer.ThumbnailHeight;

                        e.Graphics.DrawLine(pen, point, pointWidth);

                        if (pointWidth.Y > mainForm.CategoryNameCardPanel.Height)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while painting goes to the form's error popup instead of
                // leaving the Paint event.
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }

        /// <summary>
        /// 描画とかしたりする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CategoryNameCardPanel_Paint2(object sender, PaintEventArgs e)
        {
            try
            {
                // Uses the same single-marker scan as the outer panel handler, drawn on whichever
                // control raised Paint.
                foreach (Control control in mainForm.categoryNameCatdContainer.Controls[0].Controls)
                {
                    var card = control as CategoryNameCardNode;
                    if (card != null)
                    {
                        if (!card.Visible)
                        {
                            break;
                        }
                        if (card.DraggingDestinationFeedback != DraggingDestinationFeedback.None)
                        {
                            if (card.DraggingDestinationFeedback != DraggingDestinationFeedback.InsertToNext) //挿入できるのは、右側のみ
                            {
                                break;
                            }
                            else if (card.RightNode != null)
                            {
                                break;
                            }
                            var rect = new Rectangle(card.Right - 4, card.Top + 1, 14, card.borderLeftPictureBox.Height);
                            var top = Resources.border_move_vertical_top;
                            var dotLine = Resources.border_move_vertical_dot;
                            var bottom = Resources.border_move_vertical_bottom;

                            var topRectangle = new Rectangle(rect.X, rect.Y, rect.Width, 10);
                            var bottomRectangle = new Rectangle(rect.X, rect.Y + rect.Height - 9, rect.Width, 9);

                            var middleRectangle = new Rectangle(rect.X, rect.Y + 10, rect.Width, rect.Height - 19);

                            var dotLineRectangle = new Rectangle(middleRectangle.X, middleRectangle.Y, middleRectangle.Width, 7);
                            
                            e.Graphics.DrawImage(top, topRectangle);
                            e.Graphics.DrawImage(bottom, bottomRectangle);

                            while ((dotLineRectangle.Bottom - 2) <= middleRectangle.Bottom)
                            {
                                e.Graphics.DrawImage(dotLine, dotLineRectangle);
                                dotLineRectangle.Y += 7;
                            }
                            break;
                        }
                    }
                }

                using (var penBold = new Pen(Color.FromArgb(174, 174, 174)))
                using (var pen = new Pen(Color.FromArgb(56, 56, 56)))
                {
                    // Here the lines stay in unshifted container coordinates, and scrolled-off
                    // rows are skipped instead of offset.
                    for (int i = 1; i <= 10000; i++)
                    {
                        var pointUpper = new Point(mainForm.CategoryNameCardPanel.ClientRectangle.X, i == 1 ? 0 : (i - 1) * mainForm.categoryNameCatdContainer.ThumbnailHeight);
                        // Skips rows whose top line is more than one pixel above -Location.Y. With
                        // ThumbnailHeight 40 and Location.Y -50, rows 1 (top 0) and 2 (top 40) are
                        // skipped along with their bottom lines, and drawing starts at row 3 (top
                        // 80).
                        if (pointUpper.Y + 1 < mainForm.categoryNameCatdContainer.Location.Y * -1)
                        {
                            continue;
                        }
                        var pointUpperWidth = new Point(mainForm.CategoryNameCardPanel.ClientRectangle.Width, i == 1 ? 0 : (i - 1) * mainForm.categoryNameCatdContainer.ThumbnailHeight);

                        e.Graphics.DrawLine(penBold, pointUpper, pointUpperWidth);

                        var y1 = mainForm.categoryNameCatdContainer.ThumbnailHeight * i - 1;

                        var point = new Point(mainForm.CategoryNameCardPanel.ClientRectangle.X, y1);
                        var pointWidth = new Point(mainForm.CategoryNameCardPanel.ClientRectangle.Width, y1);

                        e.Graphics.DrawLine(pen, point, pointWidth);

                        // Stops once a bottom line passes the container's height, not the outer
                        // panel's.
                        if (pointWidth.Y > mainForm.categoryNameCatdContainer.Height)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Painting errors on the container or flow panel go to the same error popup.
                MessagePopup.ErrorRaiseException(mainForm, ex);
            }
        }
    }
}
