/*
 * A WPF button control whose extra appearance and state are declared as dependency properties, so
 * they can be bound, styled and animated from XAML. The constructor only loads the markup half of
 * the partial class. Each CLR property is a thin wrapper over GetValue and SetValue, with no
 * validation or change callbacks. Bindings and styles, which bypass the wrappers, therefore behave
 * the same as setting the properties in code.
 */
using System.CodeDom.Compiler;
using System.ComponentModel.Design.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GalaSoft.MvvmLight.Threading;
using SelroLor.Wpf.Fx;

namespace SelroLor.Wpf
{
    [System.Drawing.ToolboxBitmap("C:\\Work\\Projects\\trunk\\SelroLor.Wpf\\Code\\Controls\\ActionPoint\\Resources\\ActionPoint.bmp")]
    public partial class ActionPoint : Button
    {
        /// <summary>
        /// Defaults: badge 0, caption, id and shortcut empty strings, and not in progress.
        /// </summary>
        public static readonly DependencyProperty BadgeValueProperty = DependencyProperty.Register(nameof(BadgeValue), typeof(int), typeof(ActionPoint), new PropertyMetadata(defaultValue: 0));
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(nameof(Caption), typeof(string), typeof(ActionPoint), new PropertyMetadata(defaultValue: string.Empty));
        /// <summary>
        /// Typed as object so it accepts any value; when nothing is set the icon is
        /// SymbolIcon.Settings.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(object), typeof(ActionPoint), new PropertyMetadata(SymbolIcon.Settings));
        public static readonly DependencyProperty IdProperty = DependencyProperty.Register(nameof(Id), typeof(string), typeof(ActionPoint), new PropertyMetadata(defaultValue: string.Empty));
        public static readonly DependencyProperty IsInProgressProperty = DependencyProperty.Register(nameof(IsInProgress), typeof(bool), typeof(ActionPoint), new PropertyMetadata(defaultValue: false));
        public static readonly DependencyProperty ShortcutProperty = DependencyProperty.Register(nameof(Shortcut), typeof(string), typeof(ActionPoint), new PropertyMetadata(defaultValue: string.Empty));
        /// <summary>
        /// Unless overridden, the text icon is drawn in the font named by SymbolIcon.Name at 18
        /// device-independent units in black.
        /// </summary>
        public static readonly DependencyProperty TextIconFontFamilyProperty = DependencyProperty.Register(nameof(TextIconFontFamily), typeof(FontFamily), typeof(ActionPoint), new PropertyMetadata(new FontFamily(SymbolIcon.Name)));
        public static readonly DependencyProperty TextIconFontSizeProperty = DependencyProperty.Register(nameof(TextIconFontSize), typeof(double), typeof(ActionPoint), new PropertyMetadata(18.0));
        public static readonly DependencyProperty TextIconForegroundProperty = DependencyProperty.Register(nameof(TextIconForeground), typeof(Brush), typeof(ActionPoint), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// InitializeComponent loads the XAML part of this control, so the visual tree exists only
        /// after this call.
        /// </summary>
        public ActionPoint()
        {
            InitializeComponent();
        }

        public int BadgeValue
        {
            get => (int)GetValue(BadgeValueProperty);
            set => SetValue(BadgeValueProperty, value);
        }

        public string Caption
        {
            get => (string)GetValue(CaptionProperty);
            set
            {
                SetValue(CaptionProperty, value);
            }
        }



        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public string Id
        {
            get => (string)GetValue(IdProperty);
            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Only a getter is exposed, so this value changes through SetValue, a binding or a style,
        /// not through the property.
        /// </summary>
        public bool IsInProgress
        {
            get => (bool)GetValue(IsInProgressProperty);
        }

        public string Shortcut
        {
            get => (string)GetValue(ShortcutProperty);
            set => SetValue(ShortcutProperty, value);
        }


        public FontFamily TextIconFontFamily
        {
            get => (FontFamily)GetValue(TextIconFontFamilyProperty);
            set => SetValue(TextIconFontFamilyProperty, value);
        }


        public double TextIconFontSize
        {
            get => (double)GetValue(TextIconFontSizeProperty);
            set => SetValue(TextIconFontSizeProperty, value);
        }


        public Brush TextIconForeground
        {
            get => (Brush)GetValue(TextIconForegroundProperty);
            set => SetValue(TextIconForegroundProperty, value);
        }
    }
}
