/*
 * Rescales views laid out for a fixed 1280x800 landscape (800x1280 portrait) design so they fit
 * the current screen. PxV, PxH and PxF read the live display metrics on every call and keep no
 * state, so their factors follow the current size and orientation. Each r method reads a view's
 * layout parameters, passes height and the top and bottom margins through PxV, and width and the
 * left and right margins through PxH. It then writes them back and, for text views, rescales the
 * text size through PxF. Each call multiplies the values already on the view, so a view should go
 * through its method once, after it has layout parameters; the same view is returned.
 */
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics.Drawables;

namespace talvalix
{
    class clsResize
    {
        /// <summary>
        /// Multiplies by the display density and truncates toward zero, e.g. 10 dp at density 1.5
        /// gives 15 px and 7 dp gives 10 (10.5 truncated).
        /// </summary>
        private static int dpToPx(int dp)
        {
            return (int)((double)dp * Resources.System.DisplayMetrics.Density);
        }
        /// <summary>
        /// Inverse of dpToPx with the same truncation, e.g. 25 px at density 1.5 gives 16 (16.67
        /// truncated), so a round trip through both can lose a pixel.
        /// </summary>
        private static int pxToDp(int px)
        {
            return (int)((double)px / Resources.System.DisplayMetrics.Density);
        }
        /// <summary>
        /// Returns true regardless of any state.
        /// </summary>
        public static bool ApplyImageBackground()
        {
            return true; 
        }
          
        /**
         * Check xem điện thoại đó có phải là điện thoại mặc định không
         * 800x1280
         * Nếu là điện thoại mặc định -> return true
         */
        private static bool IsNative()
        {
            // Only an exact match in either orientation counts; a screen with the same aspect
            // ratio but other pixels, such as 1600x2560, still goes through the scaling below.
            if (Resources.System.DisplayMetrics.WidthPixels == 1280 && Resources.System.DisplayMetrics.HeightPixels == 800)
                return true;
            if (Resources.System.DisplayMetrics.WidthPixels == 800 && Resources.System.DisplayMetrics.HeightPixels == 1280)
                return true;
            return false;
        }
    
        /**
         * Chỉnh lại toạ độ (Top), và chiều cao của view
         * return giá trị mới
         */
        public static int PxV(int px)
        {
           // On the design screen the factor would be exactly 1, so the value is returned
           // untouched.
           if (IsNative()) return px;
            // MatchParent (-1) and WrapContent (-2) are sizing modes, not sizes: they stay as they are.
            if (px < 0) return px;
            double tempV=0;
            // The vertical factor is screen height over the design height for the current
            // orientation: 800 in landscape, 1280 in portrait. Example: landscape 1920x1200 gives
            // 1200/800 = 1.5, so 100 becomes 150; portrait 1080x1920 gives 1920/1280 = 1.5 as
            // well.
            if (Resources.System.DisplayMetrics.WidthPixels > Resources.System.DisplayMetrics.HeightPixels)
				tempV = ((double)Resources.System.DisplayMetrics.HeightPixels/800);
			else
				tempV = ((double)Resources.System.DisplayMetrics.HeightPixels/1280);
            // The cast truncates, so 101 at a factor of 1.35 becomes 136, not 136.35; small values
            // can lose up to one pixel each.
            return (int)(px*tempV);
        }
    
        /**
         * Chỉnh lại toạ độ (Left), và chiều rộng của view
         * return giá trị mới
         */
        public static int PxH(int px)
        {
            // Same design-screen shortcut and negative-mode guard as PxV.
            if (IsNative()) return px;
            if (px < 0) return px;
            double tempH = 0;
            // The horizontal factor is screen width over the design width: 1280 in landscape, 800
            // in portrait. Example: portrait 1080x1920 gives 1080/800 = 1.35, so a width of 100
            // becomes 135, while heights on the same screen scale by 1.5, so proportions change
            // when the aspect ratio differs from the design.
            if (Resources.System.DisplayMetrics.WidthPixels > Resources.System.DisplayMetrics.HeightPixels)
                   tempH = ((double)Resources.System.DisplayMetrics.WidthPixels / 1280);
            else
                   tempH = ((double)Resources.System.DisplayMetrics.WidthPixels / 800);
            return (int)(px * tempH);
        }


    /** Change Font Size **/
    public static float PxF(float px)
    {
            // Font sizes follow the vertical factor, the same one PxV uses, and stay fractional
            // because the result is not truncated. There is no negative check here, since text
            // sizes are not layout modes.
            if (IsNative()) return px;
            float tempH = 0;
            if (Resources.System.DisplayMetrics.WidthPixels > Resources.System.DisplayMetrics.HeightPixels)
                tempH = ((float)Resources.System.DisplayMetrics.HeightPixels / 800);
            else
                tempH = ((float)Resources.System.DisplayMetrics.HeightPixels / 1280);
            // Example: a 20 px font on a 1920x1200 landscape screen becomes 20 * 1.5 = 30 px.
            return px * tempH;
        }
    /**
     * Áp dụng hàm Resize vào mỗi view
     */
    public static RelativeLayout rPanelMain(RelativeLayout Ext_RelativeLayout)
        {
            // The cast expects the panel's parent to be a FrameLayout, and the parameters must
            // already exist, or this line fails before anything is changed.
            FrameLayout.LayoutParams layoutParams = (FrameLayout.LayoutParams)Ext_RelativeLayout.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            // Margins follow the axis they lie on: left and right are horizontal distances scaled
            // by PxH, top and bottom are vertical distances scaled by PxV.
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            // Assigning the parameters back makes the view request a new layout with the scaled
            // values.
            Ext_RelativeLayout.LayoutParameters = layoutParams;
            return Ext_RelativeLayout;
        }
        public static RelativeLayout rPanelChild(RelativeLayout Ext_RelativeLayout)
        {
            // Same steps as rPanelMain, but for a panel placed inside a RelativeLayout.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_RelativeLayout.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_RelativeLayout.LayoutParameters = layoutParams;
            return Ext_RelativeLayout;
        }
        public static WebView rWebView(WebView Ext_WebView)
        {
            // The WebView itself is only resized and moved; its content is not scaled here.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_WebView.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_WebView.LayoutParameters = layoutParams;
            return Ext_WebView;
        }
        public static TableLayout rTableLayout(TableLayout Ext_TableLayout)
        {
            // Uses the base layout parameters, so this works under any parent type but scales no
            // margins. The values are changed on the existing parameters object, which is not
            // reassigned to the view.
            Ext_TableLayout.LayoutParameters.Height = PxV(Ext_TableLayout.LayoutParameters.Height);
            Ext_TableLayout.LayoutParameters.Width = PxH(Ext_TableLayout.LayoutParameters.Width);
            return Ext_TableLayout;
        }
        public static TableRow rTableRow(TableRow Ext_TableRow)
        {
            // Same in-place height and width scaling as rTableLayout, for a row inside a table.
            Ext_TableRow.LayoutParameters.Height = PxV(Ext_TableRow.LayoutParameters.Height);
            Ext_TableRow.LayoutParameters.Width = PxH(Ext_TableRow.LayoutParameters.Width);
            return Ext_TableRow;
        }
        public static Button rButton(Button Ext_Button)
        {
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_Button.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_Button.LayoutParameters = layoutParams;
            // TextSize reports pixels, so the new size is set back with the pixel unit; setting it
            // as sp or dp would apply the density a second time.
            Ext_Button.SetTextSize(Android.Util.ComplexUnitType.Px, PxF(Ext_Button.TextSize));
            return Ext_Button;
        }
        public static ImageView rImageView(ImageView Ext_ImageView)
        {
            // Only the image view's box and position are scaled; how the image fills that box
            // depends on the view's own settings.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_ImageView.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_ImageView.LayoutParameters = layoutParams;
            return Ext_ImageView;
        }
        public static ImageButton rImageButton(ImageButton Ext_ImageButton)
        {
            // Same box and margin scaling as rImageView, without any text step.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_ImageButton.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_ImageButton.LayoutParameters = layoutParams;
            return Ext_ImageButton;
        }
        public static TextView rTextView(TextView Ext_TextView)
        {
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_TextView.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_TextView.LayoutParameters = layoutParams;
            // A TextView running through this twice would have both its box and its font scaled
            // twice, e.g. 20 px becoming 45 px at a factor of 1.5.
            Ext_TextView.SetTextSize(Android.Util.ComplexUnitType.Px, PxF(Ext_TextView.TextSize));
            return Ext_TextView;
        }
        public static ListView rListView(ListView Ext_ListView)
        {
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_ListView.LayoutParameters;
            // Only a positive height is scaled; zero, MatchParent and WrapContent are left as they
            // are, while the width still goes through PxH.
            if (layoutParams.Height > 0)
            {
                layoutParams.Height = PxV(layoutParams.Height);
            }
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_ListView.LayoutParameters = layoutParams;
            return Ext_ListView;
        }
        public static TextView rTextViewInTabRow(TextView Ext_TextView)
        {
            // For a text view inside a table row: base layout parameters, no margins, changed in
            // place, with the font scaled the same way as in rTextView.
            Ext_TextView.LayoutParameters.Height = PxV(Ext_TextView.LayoutParameters.Height);
            Ext_TextView.LayoutParameters.Width = PxH(Ext_TextView.LayoutParameters.Width);
            Ext_TextView.SetTextSize(Android.Util.ComplexUnitType.Px, PxF(Ext_TextView.TextSize));
            return Ext_TextView;
        }
        public static DigitalClock rDigitalClock(DigitalClock Ext_DigitalClock)
        {
            // The clock is scaled like a text view: box, margins and font size.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_DigitalClock.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_DigitalClock.LayoutParameters = layoutParams;
            Ext_DigitalClock.SetTextSize(Android.Util.ComplexUnitType.Px, PxF(Ext_DigitalClock.TextSize));

            return Ext_DigitalClock;
        }
        public static EditText rEditText(EditText Ext_EditText)
        {
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_EditText.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_EditText.LayoutParameters = layoutParams;
            // Only the current text size is scaled; the hint and the text typed later use this
            // same size.
            Ext_EditText.SetTextSize(Android.Util.ComplexUnitType.Px, PxF(Ext_EditText.TextSize));
            return Ext_EditText;
        }
        public static SearchView rSearchView(SearchView Ext_SearchView)
        {
            // Only the outer box and margins are scaled; the SearchView's inner parts keep their
            // own sizes.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_SearchView.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_SearchView.LayoutParameters = layoutParams;
            return Ext_SearchView;
        }
        public static RadioGroup rRadioGroup(RadioGroup Ext_RadioGroup)
        {
            // The group's own box is scaled; each radio button inside needs its own pass through
            // rRadioButton.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_RadioGroup.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_RadioGroup.LayoutParameters = layoutParams;
            return Ext_RadioGroup;
        }
        public static RadioButton rRadioButton(RadioButton Ext_RadioButton)
        {
            // Buttons sit inside a RadioGroup, so the base layout parameters are used and margins
            // are left unscaled.
            ViewGroup.LayoutParams layoutParams = Ext_RadioButton.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            Ext_RadioButton.LayoutParameters = layoutParams;
            Ext_RadioButton.SetTextSize(Android.Util.ComplexUnitType.Px, PxF(Ext_RadioButton.TextSize));
            return Ext_RadioButton;
        }
        public static SeekBar rSeekBar(SeekBar Ext_SeekBar)
        {
            // The bar's track and thumb drawables are not resized here, only the view's box and
            // margins.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_SeekBar.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_SeekBar.LayoutParameters = layoutParams;
            return Ext_SeekBar;
        }
        public static ProgressBar rProgressBar(ProgressBar Ext_ProgressBar)
        {
            // Same box and margin scaling as rSeekBar.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_ProgressBar.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_ProgressBar.LayoutParameters = layoutParams;
            return Ext_ProgressBar;
        }
        public static CheckBox rCheckBox(CheckBox Ext_CheckBox)
        {
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_CheckBox.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_CheckBox.LayoutParameters = layoutParams;
            // The font is scaled, but the check mark drawable keeps its size.
            Ext_CheckBox.SetTextSize(Android.Util.ComplexUnitType.Px, PxF(Ext_CheckBox.TextSize));
            return Ext_CheckBox;
        }
        public static CheckedTextView rCheckedTextView(CheckedTextView Ext_CheckedTextView)
        {
            // Scaled like rCheckBox: box, margins and text size.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_CheckedTextView.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_CheckedTextView.LayoutParameters = layoutParams;
            Ext_CheckedTextView.SetTextSize(Android.Util.ComplexUnitType.Px, PxF(Ext_CheckedTextView.TextSize));
            return Ext_CheckedTextView;
        }
        public static DatePicker rDatePicker(DatePicker Ext_DatePicker)
        {
            // Only the outer box and margins change; the picker's inner controls keep their own
            // sizes.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_DatePicker.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_DatePicker.LayoutParameters = layoutParams;
            return Ext_DatePicker;
        }
        public static Spinner rSpinner(Spinner Ext_Spinner)
        {
            // The selected-item view and the dropdown rows are not scaled here, only the spinner's
            // own box and margins.
            RelativeLayout.LayoutParams layoutParams = (RelativeLayout.LayoutParams)Ext_Spinner.LayoutParameters;
            layoutParams.Height = PxV(layoutParams.Height);
            layoutParams.Width = PxH(layoutParams.Width);
            layoutParams.SetMargins(PxH(layoutParams.LeftMargin), PxV(layoutParams.TopMargin), PxH(layoutParams.RightMargin), PxV(layoutParams.BottomMargin));
            Ext_Spinner.LayoutParameters = layoutParams;
            return Ext_Spinner;
        }
    }
}
