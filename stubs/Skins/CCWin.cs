// Stand-in for the CSkin skin library (not served by any registry): only the types and members that
// wechatSaver's designer files and code use. Each control derives from the nearest Windows Forms
// control so it draws and behaves as that control; skin images, colours, radii and the like are
// plain properties that change nothing on screen. SkinAnimator draws no animation.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin
{
    /// <summary>Skinned form: a plain Form.</summary>
    public class CCSkinMain : Form
    {
        public Font CaptionFont { get; set; }
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState { Normal }

    public enum RoundStyle { All }
}

namespace CCWin.SkinControl
{
    public enum DecorationType { None, Shadow }

    public enum AnimationType { HorizSlide }

    public enum DrawStyle { Img }

    /// <summary>Animation component; SetDecoration does nothing.</summary>
    public class SkinAnimator : Component
    {
        public SkinAnimator() { }

        public SkinAnimator(IContainer container)
        {
            container.Add(this);
        }

        public void SetDecoration(Control control, DecorationType decoration) { }
    }

    public class SkinTabControl : TabControl
    {
        public enum ePageImagePosition { Top }

        public AnimationType AnimatorType { get; set; }
        public Rectangle CloseRect { get; set; }
        public Image HeadBack { get; set; }
        public Size ImgSize { get; set; }
        public Point ImgTxtOffset { get; set; }
        public int ImgTxtSpace { get; set; }
        public Image PageArrowDown { get; set; }
        public Image PageArrowHover { get; set; }
        public Image PageCloseHover { get; set; }
        public Image PageCloseNormal { get; set; }
        public Image PageDown { get; set; }
        public Image PageHover { get; set; }
        public Image PageNorml { get; set; }
        public ePageImagePosition PageImagePosition { get; set; }
        public ContentAlignment PageTextAlign { get; set; }
    }

    public class SkinTabPage : TabPage
    {
        public Image TabItemImage { get; set; }
    }

    public class SkinButton : Button
    {
        public ControlState ControlState { get; set; }
        public DrawStyle DrawType { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
    }

    public class SkinPanel : Panel
    {
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
    }

    public class SkinRadioButton : RadioButton
    {
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Image SelectedDownBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedNormlBack { get; set; }
    }

    /// <summary>Progress bar; Value, Maximum and the rest are the ProgressBar's own.</summary>
    public class SkinProgressBar : ProgressBar
    {
        public SkinProgressBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Back { get; set; }
        public Image BarBack { get; set; }
        public int BarRadius { get; set; }
        public RoundStyle BarRadiusStyle { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public Color TrackFore { get; set; }
    }

    public class SkinGroupBox : GroupBox
    {
        public Color BorderColor { get; set; }
        public Color RectBackColor { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public Color TitleBorderColor { get; set; }
        public Color TitleRectBackColor { get; set; }
        public RoundStyle TitleRoundStyle { get; set; }
    }

    /// <summary>Text box with a watermark text (kept, not drawn).</summary>
    public class SkinWaterTextBox : TextBox
    {
        public Color WaterColor { get; set; }
        public string WaterText { get; set; }
    }

    /// <summary>Animated picture box: a PictureBox.</summary>
    public class GifBox : PictureBox
    {
        public Color BorderColor { get; set; }
    }

    /// <summary>
    /// Date picker: a DateTimePicker that raises SelectedValueChange with the chosen date whenever
    /// its value changes. The drop-down settings, font, text and Items are plain properties.
    /// </summary>
    public class SkinDateTimePicker : DateTimePicker
    {
        public delegate void SelectedValueChangeEventHandler(object sender, DateTime value);

        public event SelectedValueChangeEventHandler SelectedValueChange;

        public SkinDateTimePicker()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public int DropDownHeight { get; set; }
        public ComboBoxStyle DropDownStyle { get; set; }
        public int DropDownWidth { get; set; }
        public Font font { get; set; }
        public string text { get; set; }
        public object[] Items { get; set; }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            SelectedValueChange?.Invoke(this, Value);
        }
    }
}
