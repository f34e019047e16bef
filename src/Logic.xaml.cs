/*
 * Builds a scrolling list of unit rows for one measurement category, chosen by the "para" query
 * value, and fills each row's number box from a per-category XML file in isolated storage.
 * OnNavigatedTo clears stackPanel and calls one Initialize*Page method, passing the length of that
 * category's name array as the row count. Each of these methods calls LoadXML, then for each index
 * i builds a Grid holding an image, a label, a TextBox and a button. It reads the element named by
 * the category's name array at i from the XML file and puts its value into the TextBox, the
 * TextBox Tag and the category's double array at i. The name arrays, value arrays and control
 * arrays share the same index i.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Ink;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;
using System.Xml.Linq;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Input;


namespace Converter
{
    /// <summary>
    /// 单位设置界面
    /// </summary>
    public partial class Logic : PhoneApplicationPage
    {
        /// <summary>
        /// InitializeComponent loads the page XAML, which supplies stackPanel and PageTitle; it
        /// must run before OnNavigatedTo touches them.
        /// </summary>
        public Logic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// para is a field, so it keeps its value on this page instance. If a later navigation has
        /// no query string, the previous category is built again.
        /// </summary>
        string para;     // 跳转传值
        string reload;

        /// <summary>
        /// Each name array gives both the row count for its category and the XML element name read
        /// for row i. For example, row 6 of the Length page reads the element "nmi".
        /// </summary>
        string[] ratesName = { "USD", "CNY", "HKD", "TWD", "EUR", "GBP", "AUD", "KRW", "JPY", "CAD", "SGD", "RUB", "BRL", "INR" };
        string[] lengthName = { "km", "m", "dm", "cm", "mm", "um", "nmi", "mi", "fur", "yd", "ft", "in" };
        string[] powerName = { "W", "kW", "HP", "PS", "kgms", "kcals", "Btus", "ftlbs", "Js", "Nms" };
        string[] areaName = { "km2", "ha", "m2", "dm2", "cm2", "mm2", "sqmi", "sqrc", "sqyd", "sqft", "sqin" };
        string[] volumeName = { "m3", "hl", "hal", "dm3", "dl", "cl", "cm3", "mm3", "bu", "pk", "qt", "bal", "floz" };
        string[] pressureName = { "bar", "kPa", "hPa", "mbar", "Pa", "atm", "mmHg", "lbfft2", "PSI", "inHg", "kgfcm2", "kgfm2", "mmh2o" };
        string[] temperatureName = { "C", "F", "K", "Ra", "Re" };
        string[] weightName = { "Tonne", "Kg", "g", "mg", "lbt", "ozt", "dwt", "oz", "lb" };
        string[] heatName = { "J", "kgm", "PSh", "HPh", "kWh", "kcal", "Btu", "ftlb" };

        // 计算后存储在文件中的值

        double[] rates = new double[14];
        /// <summary>
        /// Each value array has exactly as many slots as its name array (length 12, power 10, area
        /// 11 and so on), because the loops index both with the same i.
        /// </summary>
        double[] lengthes = new double[12];
        double[] powers = new double[10];
        double[] areas = new double[11];
        double[] volumes = new double[13];
        double[] pressures = new double[13];
        double[] temperatures = new double[5];
        double[] weights = new double[9];
        double[] heats = new double[8];

        // 动态生成控件

        Grid[] grid = new Grid[14];
        /// <summary>
        /// The control arrays have 14 slots, matching ratesName, the longest name array. A category
        /// with more than 14 names would throw IndexOutOfRangeException in the row loop.
        /// </summary>
        TextBlock[] textBlock = new TextBlock[14];
        TextBox[] textBox = new TextBox[14];
        Button[] button = new Button[14];
        Image[] image = new Image[14];

        /// <summary>
        /// 跳转初始化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Once any query string is present, the "para" key must be in it, or the indexer
            // throws KeyNotFoundException.
            if (NavigationContext.QueryString.Count > 0)
            {
                   para = NavigationContext.QueryString["para"];
                   if (NavigationContext.QueryString.ContainsKey("reload"))
                   {
                       // reload is stored here but is not read anywhere.
                       reload = NavigationContext.QueryString["reload"];
                   }
            }

            /* ------------------ 设置不同计算类型 ------------------------*/

            // Going back to this page shows the same page again, so the rows are built anew.
            stackPanel.Children.Clear();

            // Length
            if (para == "Length")
            {
                // The count is the name array length, so the Length page gets 12 rows.
                InitializeLengthPage(lengthName.Length);
                PageTitle.Text = "Length";
            }

            // Power
            if (para == "Power")
            {
                InitializePowerPage(powerName.Length);
                PageTitle.Text = "Power";
            }

            // Area
            if (para == "Area")
            {
                InitializeAreaPage(areaName.Length);
                PageTitle.Text = "Area";
            }

            // Volume
            if (para == "Volume")
            {
                InitializeVolumePage(volumeName.Length);
                PageTitle.Text = "Volume";
            }

            // Pressure
            if (para == "Pressure")
            {
                InitializePressurePage(pressureName.Length);
                PageTitle.Text = "Pressure";
            }

            // Temperature
            if (para == "Temperature")
            {
                InitializeTemperaturePage(temperatureName.Length);
                PageTitle.Text = "Temperature";
            }

            // Weight
            if (para == "Weight")
            {
                InitializeWeightPage(weightName.Length);
                PageTitle.Text = "Weight";
            }

            // ExchangeRate
            if (para == "Currency")
            {
                // The key "Currency" selects ratesName, and the title shown is "Exchange rate". A
                // para value matching none of these tests leaves stackPanel empty and the title
                // unchanged.
                InitializeCurrencyPage(ratesName.Length);
                PageTitle.Text = "Exchange rate";
            }

            // Heat
            if (para == "Heat")
            {
                InitializeHeatPage(heatName.Length);
                PageTitle.Text = "Heat";
            }

            // The base call comes after the rows are built, so the list is already filled when
            // base navigation handling runs.
            base.OnNavigatedTo(e);
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="count"></param>
        private void InitializeLengthPage(int count)
        {
            // LoadXML is called once, before the loop and ahead of every read of length.xml below.
            LoadXML();

            for (int i = 0; i < count; i++)
            {
                grid[i] = new Grid();
                // The Name of each control ends in the row index, so row 3 gives "gridPanel3",
                // "textBlock_3", "textBox_3" and "btn_3".
                grid[i].Name = "gridPanel" + i.ToString();
                grid[i].Width = 456;
                grid[i].Height = 88;
                grid[i].Margin = new Thickness(0, 0, 0, 0);

                textBlock[i] = new TextBlock();
                textBlock[i].Name = "textBlock_" + i.ToString();
                textBlock[i].FontSize = 21;
                textBlock[i].Height = 70;
                textBlock[i].Width = 70;

                // This switch sets the label shown in the row, separate from lengthName, which
                // names the XML element. Its cases 0–11 cover all 12 rows.
                switch (i)
                {
                    case 0: textBlock[i].Text = "km";break;
                    case 1: textBlock[i].Text = "m";break;
                    case 2: textBlock[i].Text = "dm";break;
                    case 3: textBlock[i].Text = "cm";break;
                    case 4: textBlock[i].Text = "mm";break;
                    case 5: textBlock[i].Text = "um";break;
                    case 6: textBlock[i].Text = "nmi";break;
                    case 7: textBlock[i].Text = "mi";break;
                    case 8: textBlock[i].Text = "fur";break;
                    case 9: textBlock[i].Text = "yd"; break;
                    case 10: textBlock[i].Text = "ft";break;
                    case 11: textBlock[i].Text = "in";break;
                }
                // The 377 right margin in a 456-wide grid leaves a column 79 pixels wide on the
                // left. The label is centred in it, over the background image below.
                textBlock[i].Margin = new Thickness(0, 28, 377, -10);
                textBlock[i].TextAlignment = TextAlignment.Center;

                image[i] = new Image();
                image[i].Width = 80;
                image[i].Height = 50;
                // The image uses the same 377 right margin, so it fills the same left column
                // behind the label.
                image[i].Margin = new Thickness(0, 9, 377, 9);
                image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative)); 

                textBox[i] = new TextBox();
                textBox[i].Name = "textBox_" + i.ToString();
                textBox[i].Width = 320;
                textBox[i].Height = 70;
                // Margins 79 and 55 leave 456 − 79 − 55 = 322 pixels, which holds the 320-wide box
                // between the label column and the button.
                textBox[i].Margin = new Thickness(79, 9, 55, 9);
                // The Number input scope makes the on-screen keyboard open in number layout when
                // the box gets focus.
                textBox[i].InputScope = new InputScope()
                { 
                Names =
                    {
                        new InputScopeName()
                        {
                            NameValue = InputScopeNameValue.Number
                        }
                    }};

                using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // FileMode.Open throws if length.xml does not exist. The file is opened and
                    // parsed again for each row, so the Length page reads it 12 times.
                    using (IsolatedStorageFileStream rawStream = isoStore.OpenFile("Converter\\length.xml", FileMode.Open))
                    {
                        StreamReader reader = new StreamReader(rawStream);
                        XElement xmlFiles = XElement.Parse(reader.ReadToEnd());

                        if (xmlFiles.Name.LocalName != null)
                        {
                            // Each lengthName entry must be a direct child element of the root.
                            // Element returns null for a missing name, and the next line then
                            // throws.
                            XElement data = xmlFiles.Element(lengthName[i]);
                            // The value kept is the text after the last colon, for example
                            // "a:b:2.5" gives "2.5". With no colon, LastIndexOf gives −1, +1 gives
                            // 0, and the whole string is used.
                            textBox[i].Text = data.Value.Substring(data.Value.LastIndexOf(":") + 1);
                            // Tag keeps a second copy of the loaded text, so it still holds the
                            // stored value after the user edits Text.
                            textBox[i].Tag = data.Value.Substring(data.Value.LastIndexOf(":") + 1);
                            // double.Parse uses the current culture and throws FormatException on
                            // text that is not a number. That stops the page build at this row.
                            lengthes[i] = double.Parse(data.Value.Substring(data.Value.LastIndexOf(":") + 1));
                        }
                    }
                }
                // Every row's box shares the same GotFocus handler, and every button shares
                // Logic_Click. Row-specific data is on the sender's Name and Tag.
                textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                button[i] = new Button();
                button[i].Name = "btn_" + i.ToString();
                button[i].Width = 70;
                button[i].Height = 70;
                button[i].BorderThickness = new Thickness(0);
                // A left margin of 385 plus a width of 70 ends at 455, inside the 456-wide grid on
                // the right edge.
                button[i].Margin = new Thickness(385, 0, 0, 0);
                button[i].Click += new RoutedEventHandler(Logic_Click);

                ImageBrush ib = new ImageBrush();
                ib.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                button[i].Background = ib;

                // Children added later draw on top, so the image goes first and the label added
                // after it shows over it.
                grid[i].Children.Add(image[i]);
                grid[i].Children.Add(textBlock[i]);
                grid[i].Children.Add(textBox[i]);
                grid[i].Children.Add(button[i]);

                // Rows go into stackPanel in index order, each 88 pixels tall, so row i sits at i
                // × 88 in the list.
                this.stackPanel.Children.Add(grid[i]);
            }
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="count"></param>
        private void InitializePowerPage(int count)
        {
            LoadXML();

            for (int i = 0; i < count; i++)
            {
                grid[i] = new Grid();
                grid[i].Name = "gridPanel" + i.ToString();
                grid[i].Width = 456;
                grid[i].Height = 88;
                grid[i].Margin = new Thickness(0, 0, 0, 0);

                textBlock[i] = new TextBlock();
                textBlock[i].Name = "textBlock_" + i.ToString();
                textBlock[i].FontSize = 21;
                textBlock[i].Height = 70;
                textBlock[i].Width = 70;

                switch (i)
                {
                    // These labels are for display only: lower-case, with "·" and "/". The XML
                    // element read for the row still comes from powerName, for example "kgms" for
                    // row 4.
                    case 0: textBlock[i].Text = "w"; break;
                    case 1: textBlock[i].Text = "kw"; break;
                    case 2: textBlock[i].Text = "hp"; break;
                    case 3: textBlock[i].Text = "ps"; break;
                    case 4: textBlock[i].Text = "kg·m/s"; break;
                    case 5: textBlock[i].Text = "kcal/s"; break;
                    case 6: textBlock[i].Text = "Btu/s"; break;
                    case 7: textBlock[i].Text = "ft·lb/s"; break;
                    case 8: textBlock[i].Text = "J/s"; break;
                    case 9: textBlock[i].Text = "N·m/s"; break;
                    
                }
                textBlock[i].Margin = new Thickness(0, 28, 377, -10);
                textBlock[i].TextAlignment = TextAlignment.Center;

                image[i] = new Image();
                image[i].Width = 80;
                image[i].Height = 50;
                image[i].Margin = new Thickness(0, 9, 377, 9);
                image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative));

                textBox[i] = new TextBox();
                textBox[i].Name = "textBox_" + i.ToString();
                textBox[i].Width = 320;
                textBox[i].Height = 70;
                textBox[i].Margin = new Thickness(79, 9, 55, 9);
                textBox[i].InputScope = new InputScope()
                {
                    Names =
                    {
                        new InputScopeName()
                        {
                            NameValue = InputScopeNameValue.Number
                        }
                    }
                };

                using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Same read as on the Length page, on power.xml, with one element per
                    // powerName entry needed under its root.
                    using (IsolatedStorageFileStream rawStream = isoStore.OpenFile("Converter\\power.xml", FileMode.Open))
                    {
                        StreamReader reader = new StreamReader(rawStream);
                        XElement xmlFiles = XElement.Parse(reader.ReadToEnd());

                        if (xmlFiles.Name.LocalName != null)
                        {
                            XElement data = xmlFiles.Element(powerName[i]);
                            textBox[i].Text = data.Value.Substring(data.Value.LastIndexOf(":") + 1);
                            textBox[i].Tag = data.Value.Substring(data.Value.LastIndexOf(":") + 1);
                            // powers[i] lines up with powerName[i] and with row i on screen.
                            powers[i] = double.Parse(data.Value.Substring(data.Value.LastIndexOf(":") + 1));
                        }
                    }
                }
                textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                button[i] = new Button();
                button[i].Name = "btn_" + i.ToString();
                button[i].Width = 70;
                button[i].Height = 70;
                button[i].BorderThickness = new Thickness(0);
                button[i].Margin = new Thickness(385, 0, 0, 0);
                button[i].Click += new RoutedEventHandler(Logic_Click);

                ImageBrush ib = new ImageBrush();
                ib.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                button[i].Background = ib;

                grid[i].Children.Add(image[i]);
                grid[i].Children.Add(textBlock[i]);
                grid[i].Children.Add(textBox[i]);
                grid[i].Children.Add(button[i]);

                this.stackPanel.Children.Add(grid[i]);
            }
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="count"></param>
        private void InitializeAreaPage(int count)
        {
            LoadXML();

            for (int i = 0; i < count; i++)
            {
                grid[i] = new Grid();
                grid[i].Name = "gridPanel" + i.ToString();
                grid[i].Width = 456;
                grid[i].Height = 88;
                grid[i].Margin = new Thickness(0, 0, 0, 0);

                textBlock[i] = new TextBlock();
                textBlock[i].Name = "textBlock_" + i.ToString();
                textBlock[i].FontSize = 21;
                textBlock[i].Height = 70;
                textBlock[i].Width = 70;

                switch (i)
                {
                    // The labels use superscript "²", while areaName uses plain names such as
                    // "km2", which are the XML element names.
                    case 0: textBlock[i].Text = "km²"; break;
                    case 1: textBlock[i].Text = "ha"; break;
                    case 2: textBlock[i].Text = "m²"; break;
                    case 3: textBlock[i].Text = "dm²"; break;
                    case 4: textBlock[i].Text = "cm²"; break;
                    case 5: textBlock[i].Text = "mm²"; break;
                    case 6: textBlock[i].Text = "sq mi"; break;
                    case 7: textBlock[i].Text = "sq rd"; break;
                    case 8: textBlock[i].Text = "sq yd"; break;
                    case 9: textBlock[i].Text = "sq ft"; break;
                    case 10: textBlock[i].Text = "sq in"; break;

                }
                textBlock[i].Margin = new Thickness(0, 28, 377, -10);
                textBlock[i].TextAlignment = TextAlignment.Center;

                image[i] = new Image();
                image[i].Width = 80;
                image[i].Height = 50;
                image[i].Margin = new Thickness(0, 9, 377, 9);
                image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative));

                textBox[i] = new TextBox();
                textBox[i].Name = "textBox_" + i.ToString();
                textBox[i].Width = 320;
                textBox[i].Height = 70;
                textBox[i].Margin = new Thickness(79, 9, 55, 9);
                textBox[i].InputScope = new InputScope()
                {
                    Names =
                    {
                        new InputScopeName()
                        {
                            NameValue = InputScopeNameValue.Number
                        }
                    }
                };

                using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // area.xml must hold an element for each of the 11 areaName entries. The file
                    // is reopened for each row, as on the other pages.
                    using (IsolatedStorageFileStream rawStream = isoStore.OpenFile("Converter\\area.xml", FileMode.Open))
                    {
                        StreamReader reader = new StreamReader(rawStream);
                        XElement xmlFiles = XElement.Parse(reader.ReadToEnd());

                        if (xmlFiles.Name.LocalName != null)
                        {
                            XElement data = xmlFiles.Element(areaName[i]);
                            textBox[i].Text = data.Value.Substring(data.Value.LastIndexOf(":") + 1);
                            textBox[i].Tag = data.Value.Substring(data.Value.LastIndexOf(":") + 1);
                            // areas[i] gets the same number shown in textBox[i], parsed with the
                            // current culture.
                            areas[i] = double.Parse(data.Value.Substring(data.Value.LastIndexOf(":") + 1));
                        }
                    }
                }
                textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                button[i] = new Button();
                button[i].Name = "btn_" + i.ToString();
                button[i].Width = 70;
                button[i].Height = 70;
                button[i].BorderThickness = new Thickness(0);
                button[i].Margin = new Thickness(385, 0, 0, 0);
                button[i].Click += new RoutedEventHandler(Logic_Click);

                ImageBrush ib = new ImageBrush();
                ib.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                button[i].Background = ib;

                grid[i].Children.Add(image[i]);
                grid[i].Children.Add(textBlock[i]);
                grid[i].Children.Add(textBox[i]);
                grid[i].Children.Add(button[i]);

                this.stackPanel.Children.Add(grid[i]);
            }
        }
    }
}
