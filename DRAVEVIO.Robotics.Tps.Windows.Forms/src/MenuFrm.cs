/*
 * Draws and runs a popup form that shows a Menu's items, opened at a point inside a caller
 * control. CalcMenuRect measures the items to size the form, fixes the row height and the image
 * column, and keeps the rectangle inside the caller before converting it to screen coordinates.
 * RecreateImage paints the border and background, then DrawMenuItems lays out the rows with those
 * measured values. Mouse down on an enabled row highlights it through _selectedIndex. Mouse up on
 * that same row performs the item's click, and any release that is not ignored clears the
 * highlight and raises OnLostFocus.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
    class MenuFrm : BaseFrm
    {
        /// <summary>
        /// Caps for the shared image column; larger images are cropped rather than scaled, because
        /// DrawMenuItems copies a source region the same size as the destination.
        /// </summary>
        private const int IMAGE_MAX_WIDTH = 64;
        private const int IMAGE_MAX_HEIGHT = 64;

        private Menu _menu;

        /// <summary>
        /// Largest width and height over the non-separator item images, set by CalcMenuRect; a zero
        /// width makes DrawMenuItems left-align text instead of centring it beside an image column.
        /// </summary>
        private SizeF _imageSize = new SizeF();

        private int _borderSize;
        /// <summary>
        /// Height of an ordinary row, recomputed by CalcMenuRect; separator rows use
        /// _menuItemPadding instead, and GetClickIndex and DrawMenuItems walk rows with these same
        /// two heights, so they must stay in step.
        /// </summary>
        private int _menuHeight;
        private int _menuItemPadding;
        private int _minWidth;
        private int _menuXoffset;
        private int _menuTextYOffset;

        private Color _cmdBarBorderColor;
        private Color _cmdBarBgColor;
        private Color _cmdBarPressedColor;
        private Color _cmdBarSelectedColor;

        /// <summary>
        /// Index of the row pressed with the mouse, or -1 for none.
        /// </summary>
        private int _selectedIndex;
        private bool _commandBar;
        private Image _checkMark;
        private System.Drawing.Imaging.ImageAttributes _imageAttribute;

        public MenuFrm(Control caller, Menu menu, Point menuStartPoint, 
            bool commandBar, int minWidth)
            : base(caller)
        {
            try
            {
                _solidBrush = new SolidBrush(Color.Black);
                _pen = new Pen(Color.Black);

                // Starting metrics: a 1-pixel border, 10 pixels of padding that is also a
                // separator's row height, and a 15-pixel left and right margin; the 14-pixel row
                // height holds only until CalcMenuRect replaces it.
                _borderSize = 1;
                _menuHeight = 14;
                _menuItemPadding = 10;
                _menuXoffset = 15;
                _menuTextYOffset = 0;

                // The form paints a black border, a white background and a blue highlight;
                // highlighted text reuses the white so that it shows on the blue bar.
                _cmdBarBorderColor = Color.Black;
                _cmdBarBgColor = Color.Silver;
                _cmdBarPressedColor = Color.White;
                _cmdBarSelectedColor = Color.Blue;

                _selectedIndex = -1;

                _menu = menu;
                _commandBar = commandBar;
                _minWidth = minWidth;
                _menuStartPoint = menuStartPoint;

                this.BackColor = Color.Black;
                _checkMark = null;
                _imageAttribute = null;

                this.Invalidate();
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "MenuFrm", ex);
            }
        }

        protected override void RecreateImage(Graphics g)
        {
            try
            {
                // Shrinking by one pixel keeps the right and bottom lines inside the client area;
                // on a 120 x 54 form they run along x = 119 and y = 53.
                Rectangle rect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                _pen.Color = _cmdBarBorderColor;

                g.DrawLine(_pen, rect.X, rect.Y, rect.X + rect.Width, rect.Y);
                g.DrawLine(_pen, rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
                g.DrawLine(_pen, rect.X + rect.Width, rect.Y + rect.Height, rect.X, rect.Y + rect.Height);
                g.DrawLine(_pen, rect.X, rect.Y + rect.Height, rect.X, rect.Y);


                // The fill starts inside the top and left lines and stops before the right one; a
                // plain popup also stops above the bottom line, but in command-bar mode the height
                // is cut by one border only, so the fill covers the bottom line.
                rect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width, this.ClientRectangle.Height);
                rect.X = rect.X + _borderSize;
                rect.Y = rect.Y + _borderSize;
                rect.Width = rect.Width - _borderSize * 2;
                rect.Height = rect.Height - _borderSize;
                if (!_commandBar)
                {
                    rect.Height -= _borderSize;
                }

                _solidBrush.Color = _cmdBarPressedColor;
                g.FillRectangle(_solidBrush, rect);

                DrawMenuItems(g);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "RecreateImage", ex);
            }
        }

        protected override Rectangle CalcMenuRect(Graphics g)
        {
            // Starts at the requested point with zero size; if anything below throws, this partial
            // rectangle is returned in caller coordinates, without the screen conversion.
            Rectangle rect = new Rectangle(_menuStartPoint.X, _menuStartPoint.Y, 0, 0);
            try
            {
                SizeF textSize = new SizeF();
                int separatorCount = 0;

                // The widest and tallest text over all items, separators included, gives the base
                // cell; separators are counted so that they later get only the padding height.
                for (int i = 0; i < _menu.MenuItems.Count; i++)
                {
                    textSize = g.MeasureString(_menu.MenuItems[i].Text, this.Font);
                    // Scale the measured text size on platforms other than Windows CE.
                    if (System.Environment.OSVersion.Platform != PlatformID.WinCE)
                    {
                        textSize.Height *= (float)(.90);
                        textSize.Width *= (float)(.94);
                    }
                    if ((int)textSize.Width > rect.Width)
                    {
                        rect.Width = (int)textSize.Width;
                    }
                    if (textSize.Height > rect.Height)
                    {
                        rect.Height = (int)textSize.Height;
                    }

                    if (_menu.MenuItems[i]._break)
                    {
                        separatorCount++;
                    }
                }

                _imageSize.Width = 0;
                _imageSize.Height = 0;

                // The image column takes the largest normal or selected image of any non-separator
                // item, so every row reserves the same width whether or not it has an image.
                for (int i = 0; i < _menu.MenuItems.Count; i++)
                {
                    if (!_menu.MenuItems[i]._break)
                    {
                        if (null != _menu.MenuItems[i].Image)
                        {
                            if (_imageSize.Width < _menu.MenuItems[i].Image.Width)
                            {
                                _imageSize.Width = _menu.MenuItems[i].Image.Width;
                            }

                            if (_imageSize.Height < _menu.MenuItems[i].Image.Height)
                            {
                                _imageSize.Height = _menu.MenuItems[i].Image.Height;
                            }
                        }

                        if (null != _menu.MenuItems[i].ImageSelected)
                        {
                            if (_imageSize.Width < _menu.MenuItems[i].ImageSelected.Width)
                            {
                                _imageSize.Width = _menu.MenuItems[i].ImageSelected.Width;
                            }

                            if (_imageSize.Height < _menu.MenuItems[i].ImageSelected.Height)
                            {
                                _imageSize.Height = _menu.MenuItems[i].ImageSelected.Height;
                            }
                        }
                    }
                }

                if (_imageSize.Width > IMAGE_MAX_WIDTH)
                {
                    _imageSize.Width = IMAGE_MAX_WIDTH;
                }

                if (_imageSize.Height > IMAGE_MAX_HEIGHT)
                {
                    _imageSize.Height = IMAGE_MAX_HEIGHT;
                }

                rect.Width = rect.Width + (int)_imageSize.Width;

                if (rect.Height < _imageSize.Height)
                {
                    rect.Height = (int)_imageSize.Height;
                }

                // Example: three items, one a separator, with the tallest text 12 and the widest
                // 60, and no images: offset 6 - 5 = 1, _menuHeight = 22, height = 22 * 2 + 10 =
                // 54, width = 60 + 30 = 90, raised to a _minWidth of 120.
                _menuTextYOffset = rect.Height / 2 - _menuItemPadding / 2;
                rect.Height += _menuItemPadding;
                _menuHeight = rect.Height;
                rect.Height = rect.Height * (_menu.MenuItems.Count - separatorCount) + _menuItemPadding * separatorCount;

                rect.Width = rect.Width + _menuXoffset * 2;

                if (rect.Width < _minWidth)
                {
                    rect.Width = _minWidth;
                }

                // A menu that would pass the caller's right edge is moved left so its right edge
                // meets it; otherwise, one wider than the caller starts at x = 0.
                if (rect.X + rect.Width > _caller.Width)
                {
                    rect.X = _caller.Width - rect.Width;
                }
                else if (rect.Width > _caller.Width)
                {
                    rect.X = 0;
                }

                // A command-bar menu opens upward, ending at the start point; a popup taller than
                // the caller is pinned to the top, and one that would pass the bottom is moved up
                // to meet it.
                if (_commandBar)
                {
                    rect.Y = rect.Y - rect.Height;
                }
                else
                {
                    if (rect.Height > _caller.Height)
                    {
                        rect.Y = 0;
                    }
                    else if (rect.Y + rect.Height > _caller.Height)
                    {
                        rect.Y = _caller.Height - rect.Height;
                    }
                }

                // All bounds are checked in the caller's client coordinates, so the screen
                // conversion comes only after every adjustment.
                rect = _caller.RectangleToScreen(rect);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "CalcMenuRect", ex);
            }
            return rect;
        }

        /// <summary>
        /// Walks the rows from the top, using the row heights that DrawMenuItems uses, and returns
        /// the Index of the first row whose bottom is at or below e.Y, or -1 below the last row.
        /// With a 22-pixel row followed by a separator of 10, y = 22 hits the first item because
        /// the test is inclusive, y = 25 hits the separator and y = 40 the item after it; a
        /// negative y hits the first item.
        /// </summary>
        private int GetClickIndex(MouseEventArgs e)
        {
            int y;
            int height;
            try
            {
                y = 0;

                foreach (MenuItem item in _menu.MenuItems)
                {
                    height = _menuHeight;
                    if (item._break)
                    {
                        height = _menuItemPadding;
                    }

                    if (e.Y <= y + height)
                    {
                        return item.Index;
                    }
                    y += height;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "GetClickIndex", ex);
            }
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // Only an enabled row is highlighted; a press on a disabled row or below the last
                // row keeps the current selection, and an enabled separator may be selected but
                // gets no bar.
                if (_menu.MenuItems.Count > 0)
                {
                    int index = GetClickIndex(e);
                    if ((index != -1) && _menu.MenuItems[index].Enabled)
                    {
                        _selectedIndex = index;

                        this.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnMouseDown", ex);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                int index = 0;

                // A release is tested only strictly between the form's left and right edges;
                // anywhere else it falls through and closes the menu.
                if (_menu.MenuItems.Count > 0 && e.X > 0 && e.X < this.Width)
                {
                    index = GetClickIndex(e);
                    if (index != -1)
                    {
                        MenuItem item = _menu.MenuItems[index];

                        // Releasing over a disabled row returns early, so the menu stays open and
                        // keeps its highlight.
                        if (!item.Enabled)
                        {
                            return;
                        }

                        // The click fires only when press and release fall on the same row; a
                        // release over another enabled row closes the menu without a click, and a
                        // release over the pressed separator leaves the menu open.
                        if (index == _selectedIndex)
                        {
                            if (item._break)
                            {
                                return;
                            }

                            item.PerformClick();
                        }
                    }
                }

                // For a form shown by ContextMenu.Show, whose LostFocus handler disposes and
                // closes it, this is what dismisses the menu after a release.
                _selectedIndex = -1;
                OnLostFocus(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "OnMouseUp", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The check mark image and its image attributes are released.
                if (disposing && _checkMark != null)
                {
                    // Nulling the fields after release makes a second Dispose call skip them.
                    _checkMark.Dispose();
                    _checkMark = null;
                }
                if (disposing && _imageAttribute != null)
                {
                    _imageAttribute.Dispose();
                    _imageAttribute = null;
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "Dispose", ex);
            }
        }

        private void DrawMenuItems(Graphics g)
        {
            try
            {
                int menuItemTop = 0;
                // Rows leave _menuXoffset free on both sides; an ordinary row advances menuItemTop
                // by _menuHeight and a separator by _menuItemPadding, matching GetClickIndex.
                Rectangle menuItemRect = new Rectangle(_menuXoffset, 0, this.ClientRectangle.Width - _menuXoffset * 2, _menuHeight);

                foreach (MenuItem item in _menu.MenuItems)
                {
                    // The drawn top and height are recorded on each item; separators are given the
                    // full _menuHeight here although they occupy only the padding height.
                    item._top = menuItemTop;
                    item._height = _menuHeight;
                    menuItemRect.Y = menuItemTop;

                    // Text brush: the selected ordinary row gets a full-width blue bar and white
                    // text, an enabled row gets ForeColor and a disabled one gray; a selected
                    // separator keeps the previous row's brush.
                    if (item.Index == _selectedIndex)
                    {
                        if (!item._break)
                        {
                            _solidBrush.Color = _cmdBarSelectedColor;
                            g.FillRectangle(_solidBrush, new Rectangle(0, menuItemRect.Y, this.Width, menuItemRect.Height));
                            _solidBrush.Color = _cmdBarPressedColor;
                        }
                    }
                    else if (item.Enabled)
                    {
                        _solidBrush.Color = this.ForeColor;
                    }
                    else
                    {
                        _solidBrush.Color = Color.Gray;
                    }

                    if (item._break)
                    {
                        _pen.Color = _cmdBarBorderColor;
                        // The line sits halfway down the padding band, from the left margin to the
                        // client's right edge, since menuItemRect.Width + 2 * _menuXoffset is the
                        // client width; a band starting at y = 22 draws at y = 27.
                        g.DrawLine(_pen, menuItemRect.X, menuItemRect.Y + _menuItemPadding / 2, menuItemRect.Width + _menuXoffset * 2, menuItemRect.Y + _menuItemPadding / 2);
                        menuItemTop += _menuItemPadding;
                    }
                    else
                    {
                        if (item.Checked)
                        {
                            // The check mark is loaded once and reused for later rows and paints,
                            // with its white pixels keyed transparent.
                            if (_checkMark == null)
                            {
                                TpsResourceManager resources = new TpsResourceManager();
                                _checkMark = new Bitmap(resources.GetImage("checkmark.bmp"));
                                _imageAttribute = new System.Drawing.Imaging.ImageAttributes();
                                _imageAttribute.SetColorKey(Color.White, Color.White);
                            }

                            if (_checkMark != null)
                            {
                                Rectangle imageRect = new Rectangle();
                                // The mark sits in the left margin, 3 pixels before the content,
                                // centred vertically; a 10-pixel mark with a 15-pixel margin
                                // starts at x = 2.
                                imageRect.X = _menuXoffset - _checkMark.Width - 3;
                                imageRect.Y = menuItemRect.Y + (_menuHeight - _checkMark.Height) / 2;
                                imageRect.Width = menuItemRect.Width;
                                imageRect.Height = menuItemRect.Height;

                                g.DrawImage(_checkMark, imageRect, 0, 0,
                                    imageRect.Width, imageRect.Height,
                                    GraphicsUnit.Pixel, _imageAttribute);
                            }
                        }

                        // An unpressed item shows Image and a pressed one ImageSelected, each
                        // centred on its own height but drawn at the common column size, copied
                        // from its top-left corner.
                        if (!item.Pressed)
                        {
                            if (null != item.Image)
                            {
                                Rectangle imageRect = new Rectangle();
                                imageRect.X = _menuXoffset;
                                imageRect.Y = menuItemRect.Y + (_menuHeight - item.Image.Height) / 2;
                                imageRect.Width = (int)_imageSize.Width;
                                imageRect.Height = (int)_imageSize.Height;
                                // Magenta pixels of item images are drawn transparent; these
                                // attributes are their own, so the check mark's keep white.
                                using (System.Drawing.Imaging.ImageAttributes imageAttribute = new System.Drawing.Imaging.ImageAttributes())
                                {
                                    imageAttribute.SetColorKey(Color.Magenta, Color.Magenta);

                                    g.DrawImage(item.Image, imageRect, 0, 0,
                                        imageRect.Width, imageRect.Height,
                                        GraphicsUnit.Pixel, imageAttribute);
                                }
                            }
                        }
                        else if (null != item.ImageSelected)
                        {
                            Rectangle imageRect = new Rectangle();
                            imageRect.X = _menuXoffset;
                            imageRect.Y = menuItemRect.Y + (_menuHeight - item.ImageSelected.Height) / 2;
                            imageRect.Width = (int)_imageSize.Width;
                            imageRect.Height = (int)_imageSize.Height;
                            using (System.Drawing.Imaging.ImageAttributes imageAttribute = new System.Drawing.Imaging.ImageAttributes())
                            {
                                imageAttribute.SetColorKey(Color.Magenta, Color.Magenta);

                                g.DrawImage(item.ImageSelected, imageRect, 0, 0,
                                    imageRect.Width, imageRect.Height,
                                    GraphicsUnit.Pixel, imageAttribute);
                            }
                        }

                        // With no image column the text sits at the margin, half the padding (5
                        // pixels) below the row top; otherwise it is centred in the area right of
                        // the images.
                        if (_imageSize.Width == 0)
                        {
                            g.DrawString(item.Text, this.Font, _solidBrush, menuItemRect.X, menuItemRect.Y + _menuItemPadding / 2);
                        }
                        else
                        {
                            Rectangle rect = new Rectangle();
                            rect.X = _menuXoffset + (int)_imageSize.Width;
                            rect.Y = menuItemRect.Y;
                            rect.Width = menuItemRect.Width - (int)_imageSize.Width;
                            rect.Height = menuItemRect.Height;

                            SizeF size = g.MeasureString(item.Text, this.Font);

                            g.DrawString(item.Text, this.Font, _solidBrush, rect.X + (rect.Width - size.Width) / 2, rect.Y + (rect.Height - size.Height) / 2);

                        }
                        menuItemTop += _menuHeight;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.GenerateException(this, "DrawMenuItems", ex);
            }
        }
    }
}
