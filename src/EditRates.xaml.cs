/*
 * Shows fourteen currency rates from the XML file Converter\rate.xml in isolated storage as
 * editable rows, and writes them back either from the user's edits or from rates fetched online.
 * On each arrival the page empties its list and rebuilds every row, reading the file once per row
 * and loading two sets of fields from it: the edited fields and the received fields. Leaving a box
 * copies its number into the matching edited field, and the save button writes those fields as a
 * new file before moving to Logic.xaml. The update button starts one download per currency and
 * writes the file from the received fields at once. Each download callback that gets a number then
 * replaces one received field and writes the whole file again. The row builder reads the file back
 * using the element names and the name-then-value layout that every writer here produces.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Converter
{
    public partial class EditRates : PhoneApplicationPage
    {
        /// <summary>
        /// Raised by one in each download callback, but only after its response has parsed as a
        /// number. A failed or unparsable answer leaves it unchanged. It starts at zero for each
        /// page instance and nothing here resets it on navigation. Inside InitializeCurrencyPage a
        /// parameter of the same name hides it, so building the rows never touches it.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Currency codes in row order. Entry i names the child element of the stored root that row
        /// i reads, and it matches the code the switch in InitializeCurrencyPage puts on that row's
        /// label. Its length sets the row count, so it must not grow beyond the fourteen slots of
        /// the control arrays and of rates.
        /// </summary>
        string[] ratesName = new string[] { "USD", "CNY", "HKD", "TWD", "EUR", "GBP", "AUD", "KRW", "JPY", "CAD", "SGD", "RUB", "BRL", "INR" };
        /// <summary>
        /// Filled in InitializeCurrencyPage with the parsed stored rate of each row, in ratesName
        /// order. The edit and save paths in this page go through the named fields instead.
        /// </summary>
        double[] rates = new double[14];
        /// <summary>
        /// The rates as the user has edited them. InitializeCurrencyPage sets them from the loaded
        /// boxes, and EditRates_LostFocus replaces one whenever its box holds a number. The save
        /// button writes all fourteen of them to the file.
        /// </summary>
        double USD, CNY, HKD, TWD, EUR, GBP, AUD, KRW, JPY, CAD, SGD, RUB, BRL, INR;
        /// <summary>
        /// These are the rates received from the online service. The update button and the download
        /// callbacks write them. They start from the stored rates.
        /// </summary>
        double _USD, _CNY, _HKD, _TWD, _EUR, _GBP, _AUD, _KRW, _JPY, _CAD, _SGD, _RUB, _BRL, _INR;

        /// <summary>
        /// One row container per currency, indexed like ratesName. All four control arrays are
        /// refilled with new objects on every navigation to the page, after stackPanel has been
        /// emptied.
        /// </summary>
        Grid[] grid = new Grid[14];
        /// <summary>
        /// Labels showing each row's currency code. They are never read back once they have been
        /// built.
        /// </summary>
        TextBlock[] textBlock = new TextBlock[14];
        /// <summary>
        /// Row i's input box must stay at textBox[i]. InitializeCurrencyPage and
        /// EditRates_LostFocus both read the text back by that fixed index.
        /// </summary>
        TextBox[] textBox = new TextBox[14];
        /// <summary>
        /// Background images, one per row. Each one is drawn beneath its row's label.
        /// </summary>
        Image[] image = new Image[14];
        public EditRates()
        {
            // Builds the elements declared in the page's markup. The currency rows are not created
            // here; they are added later, on navigation.
            InitializeComponent();
        }
            
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Rows are rebuilt on every arrival, including a return from another page. Clearing
            // first keeps the list from showing two copies of each row. Because the rebuild also
            // rereads the file, both field sets go back to the stored rates and any edit that was
            // not saved is dropped.
            stackPanel.Children.Clear();
            // Passing ratesName.Length ties the row count to the code list. That length is
            // fourteen here, which is also the size of every control array.
            InitializeCurrencyPage(ratesName.Length);
            base.OnNavigatedTo(e);
        }

        
        // 初始化货币控件
        private void InitializeCurrencyPage(int count)
        {
            //编辑汇率
            PageTitle.Text = "Edit Rates";
            // Makes the application bar visible while the rates are being edited.
            ApplicationBar.IsVisible = true;
             
            // Each pass builds one row and fills its box from the file. A row is a grid 456 wide
            // and 88 high holding a background image, a label and an input box.
            for (int i = 0; i < count; i++)
            {
                grid[i] = new Grid();
                // The name carries the row index, so gridPanel3 is the TWD row.
                grid[i].Name = "gridPanel" + i;
                grid[i].Width = 456;
                grid[i].Height = 88;
                grid[i].Margin = new Thickness(0, 0, 0, 0);
                
                textBlock[i] = new TextBlock();
                // The label names follow the same index scheme. Only the box names set further
                // down are matched by code in this page.
                textBlock[i].Name = "textBlock_" + i;
                textBlock[i].FontSize = 21;
                textBlock[i].Height = 70;
                textBlock[i].Width = 70;
                
                // The cases follow ratesName order, so row i's label shows the code whose stored
                // value fills its box. For example, i = 7 gives KRW, the eighth entry of
                // ratesName. Adding the value to a string yields its text form for the label.
                switch (i)
                { 
                    case 0:
                        textBlock[i].Text = ParaType.Currency.USD + ""; break;
                    case 1:
                        textBlock[i].Text = ParaType.Currency.CNY + ""; break;
                    case 2:
                        textBlock[i].Text = ParaType.Currency.HKD + ""; break;
                    case 3:
                        textBlock[i].Text = ParaType.Currency.TWD + ""; break;
                    case 4:
                        textBlock[i].Text = ParaType.Currency.EUR + ""; break;
                    case 5:
                        textBlock[i].Text = ParaType.Currency.GBP + ""; break;
                    case 6:
                        textBlock[i].Text = ParaType.Currency.AUD + ""; break;
                    case 7:
                        textBlock[i].Text = ParaType.Currency.KRW + ""; break;
                    case 8:
                        textBlock[i].Text = ParaType.Currency.JPY + ""; break;
                    case 9:
                        textBlock[i].Text = ParaType.Currency.CAD + ""; break;
                    case 10:
                        textBlock[i].Text = ParaType.Currency.SGD + ""; break;
                    case 11:
                        textBlock[i].Text = ParaType.Currency.RUB + ""; break;
                    case 12:
                        textBlock[i].Text = ParaType.Currency.BRL + ""; break;
                    case 13:
                        textBlock[i].Text = ParaType.Currency.INR + ""; break;
                }
                // The margins place the 70-wide label in the left column. A 456-wide row minus a
                // 377 right margin leaves 79 pixels, and the top margin of 28 lowers the text
                // toward the middle of the 88-high row.
                textBlock[i].Margin = new Thickness(0, 28, 377, -10);
                textBlock[i].TextAlignment = TextAlignment.Center;
                
                // The image shares the label's column. The same right margin of 377 keeps it
                // within the left 79 pixels, and margins of 9 above and below frame its height of
                // 50.
                image[i] = new Image(); 
                image[i].Width = 80;  
                image[i].Height = 50; 
                image[i].Margin = new Thickness(0, 9, 377, 9);
                // The relative Uri refers to an image packaged with the application. The same
                // picture is loaded for every row.
                image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png",
                                                            UriKind.Relative)); 
                 
                textBox[i] = new TextBox();
                textBox[i].Name = "textBox_" + i;
                textBox[i].Width = 320;
                textBox[i].Height = 70;
                // A left margin of 79 starts the box where the label column ends. With a width of
                // 320 the box ends at 399, inside the 456-wide row.
                textBox[i].Margin = new Thickness(79, 9, 0, 9);
                // Requests the numeric on-screen keyboard for the box. This only shapes the
                // keyboard; the text can still fail to parse, and EditRates_LostFocus checks for
                // that.
                textBox[i].InputScope = new InputScope()
                                    {
                                        Names ={
                                                    new InputScopeName() {
                                                        NameValue = InputScopeNameValue.Number
                                                    }
                                                }
                                    };


                // The file is opened and parsed once per row, fourteen times in all. FileMode.Open
                // requires the file to exist, so the page cannot be built until Converter\rate.xml
                // has been written.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                using (IsolatedStorageFileStream userStream = userStore.OpenFile("Converter\\rate.xml", FileMode.Open))
                using (StreamReader sr = new StreamReader(userStream))
                {
                    // The whole document is read into memory. Its root element's children are then
                    // looked up by currency code.
                    XElement root = XElement.Parse(sr.ReadToEnd());
                    if (root.Name.LocalName != null)
                    {
                        // Looks up the child named by ratesName[i]; for row 1 that is the CNY
                        // element. If the element is missing, Element returns null and reading
                        // Value on the next line throws.
                        XElement xe = root.Element(ratesName[i]);
                        // Value joins the text of every descendant, and the writers in this page
                        // put a name child before a value child. So a CNY element holding name CNY
                        // and value 6.2 reads as CNY6.2, and Substring(3) drops the three-letter
                        // name to leave 6.2. A name of any other length would move the cut.
                        textBox[i].Text = xe.Value.Substring(3);
                        // Keeps a copy of the text exactly as it was loaded from the file.
                        textBox[i].Tag = xe.Value.Substring(3);
                        // Parsing uses the current culture, the same culture that ToString uses
                        // when the writers store the rates. A value saved on this device therefore
                        // reads back as it was saved.
                        rates[i] = double.Parse(xe.Value.Substring(3));
                    }
                    sr.Dispose();
                    userStream.Dispose();
                }

                // Every box shares this one handler, which tells the rows apart by the box's Name.
                textBox[i].LostFocus += new RoutedEventHandler(EditRates_LostFocus);

                // Grid draws later children on top of earlier ones. Adding the image first puts it
                // beneath the label and the box.
                grid[i].Children.Add(image[i]); 
                grid[i].Children.Add(textBlock[i]);
                grid[i].Children.Add(textBox[i]);
                // Rows stack downward in ratesName order, with USD at the top and INR at the
                // bottom.
                stackPanel.Children.Add(grid[i]); 
            }
          
            // These fields are filled from the boxes only after all fourteen rows exist. A box
            // that does not hold a number makes double.Parse throw at this point. The received
            // rates start from the stored ones, so a rate not yet received keeps its value.
            _USD = USD = double.Parse(textBox[0].Text);
            // Box indexes follow ratesName, so box 1 feeds CNY and box 13 feeds INR. Each line
            // sets the edited field and the received field to the same loaded rate.
            _CNY = CNY = double.Parse(textBox[1].Text);
            _HKD = HKD = double.Parse(textBox[2].Text);
            _TWD = TWD = double.Parse(textBox[3].Text);
            _EUR = EUR = double.Parse(textBox[4].Text);
            _GBP = GBP = double.Parse(textBox[5].Text);
            _AUD = AUD = double.Parse(textBox[6].Text);
            _KRW = KRW = double.Parse(textBox[7].Text);
            _JPY = JPY = double.Parse(textBox[8].Text);
            _CAD = CAD = double.Parse(textBox[9].Text);
            _SGD = SGD = double.Parse(textBox[10].Text);
            _RUB = RUB = double.Parse(textBox[11].Text);
            _BRL = BRL = double.Parse(textBox[12].Text);
            _INR = INR = double.Parse(textBox[13].Text);
        }

        /// <summary>
        /// This keeps the plain rate fields in step with the boxes. Each field is updated when its
        /// box loses focus, and the match is made on the box's Name (textBox_0 to textBox_13),
        /// which InitializeCurrencyPage sets from the row index. Text that is not a number shows
        /// the message and leaves the field as it was.
        /// </summary>
        public void EditRates_LostFocus(object sender, RoutedEventArgs e)
        {
            // The handler is attached only to the row boxes. The save button also calls it,
            // passing whichever TextBox has focus, so the cast holds for both callers. The event
            // arguments are never read, which is why that call can pass null.
            TextBox tbx = (TextBox)sender;
            double value;
            // A rejected text stays on screen in the box, and only its field is left alone. A save
            // made right afterwards therefore writes the previous number, not what the box shows.
            if (!double.TryParse(tbx.Text, out value))
            {
                MessageBox.Show("Please input valid number!", "Oops!", MessageBoxButton.OK);
                return;
            }
            // Names are compared whole, so textBox_1 does not match textBox_10 through textBox_13,
            // and at most one branch runs. For textBox_5, only GBP is set. Each branch rereads
            // textBox[i], which for the rows built here is the same box as tbx, so the parse that
            // just succeeded succeeds again.
            if (tbx.Name == "textBox_0")
            {
                USD = double.Parse(textBox[0].Text);
            }
            if (tbx.Name == "textBox_1")
            {
                CNY = double.Parse(textBox[1].Text);
            }
            if (tbx.Name == "textBox_2")
            {
                HKD = double.Parse(textBox[2].Text);
            }
            if (tbx.Name == "textBox_3")
            {
                TWD = double.Parse(textBox[3].Text);
            }
            if (tbx.Name == "textBox_4")
            {
                EUR = double.Parse(textBox[4].Text);
            }
            if (tbx.Name == "textBox_5")
            {
                GBP = double.Parse(textBox[5].Text);
            }
            if (tbx.Name == "textBox_6")
            {
                AUD = double.Parse(textBox[6].Text);
            }
            if (tbx.Name == "textBox_7")
            {
                KRW = double.Parse(textBox[7].Text);
            }
            if (tbx.Name == "textBox_8")
            {
                JPY = double.Parse(textBox[8].Text);
            }
            if (tbx.Name == "textBox_9")
            {
                CAD = double.Parse(textBox[9].Text);
            }
            if (tbx.Name == "textBox_10")
            {
                SGD = double.Parse(textBox[10].Text);
            }
            if (tbx.Name == "textBox_11")
            {
                RUB = double.Parse(textBox[11].Text);
            }
            if (tbx.Name == "textBox_12")
            {
                BRL = double.Parse(textBox[12].Text);
            }
            if (tbx.Name == "textBox_13")
            {
                // A TextBox whose name falls outside textBox_0 to textBox_13 passes the number
                // check above and then changes no field.
                INR = double.Parse(textBox[13].Text);
            }          
        }

        /// <summary>
        /// The save button writes the plain rate fields, not the boxes directly. A value typed into
        /// a box gets into the file only after that box's LostFocus has copied it into its field.
        /// The application bar takes no focus, so the box that still has it is copied first.
        /// </summary>
        private void ApplicationBarIconButton_Click(object sender, EventArgs e)
        {
            // GetFocusedElement returns the element that holds keyboard focus. When that is a
            // TextBox, its text is copied into its field before the file is built. If the text
            // does not parse, the message shows and the save still goes on, writing the previous
            // value for that currency.
            object focused = FocusManager.GetFocusedElement();
            if (focused is TextBox)
                EditRates_LostFocus(focused, null);
            using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                userStore.DeleteFile("Converter\\rate.xml");

                // The writer wraps a new isolated storage stream opened for writing. Disposing the
                // writer at the end of the using block flushes the text and closes that stream.
                using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                {
                    // Each currency gets an element named by its code, holding a name child and
                    // then a value child. InitializeCurrencyPage looks up the code element and
                    // cuts three characters off its joined text, so both the element names and the
                    // name-before-value order must stay as they are. Values come from the edited
                    // fields; for example, a CNY field of 6.2 gives the value text 6.2.
                    XDocument root = new XDocument(
                        new XElement("rates",
                            new XElement("USD",
                                 new XElement("name", "USD"),
                                    new XElement("value", USD.ToString())),
                             new XElement("CNY",
                                 new XElement("name", "CNY"),
                                 new XElement("value", CNY.ToString())),
                             new XElement("HKD",
                                 new XElement("name", "HKD"),
                                 new XElement("value", HKD.ToString())),
                             new XElement("TWD",
                                 new XElement("name", "TWD"),
                                 new XElement("value", TWD.ToString())),
                             new XElement("EUR",
                                 new XElement("name", "EUR"),
                                 new XElement("value", EUR.ToString())),
                             new XElement("GBP",
                                 new XElement("name", "GBP"),
                                 new XElement("value", GBP.ToString())),
                             new XElement("AUD",
                                 new XElement("name", "AUD"),
                                 new XElement("value", AUD.ToString())),
                             new XElement("KRW",
                                 new XElement("name", "KRW"),
                                 new XElement("value", KRW.ToString())),
                             new XElement("JPY",
                                 new XElement("name", "JPY"),
                                 new XElement("value", JPY.ToString())),
                             new XElement("CAD",
                                 new XElement("name", "CAD"),
                                 new XElement("value", CAD.ToString())),
                             new XElement("SGD",
                                 new XElement("name", "SGD"),
                                 new XElement("value", SGD.ToString())),
                             new XElement("RUB",
                                 new XElement("name", "RUB"),
                                 new XElement("value", RUB.ToString())),
                             new XElement("BRL",
                                 new XElement("name", "BRL"),
                                 new XElement("value", BRL.ToString())),
                             new XElement("INR",
                                 new XElement("name", "INR"),
                                 new XElement("value", INR.ToString()))));

                    // Serializes the tree through the writer. Part of the text may stay in the
                    // writer's buffer until the writer is disposed.
                    root.Save(userStream);
                    userStream.Dispose();
                }

                userStore.Dispose();
            }

            //跳转回换算界面
            MessageBoxResult result = MessageBox.Show("The rates has updated!", "Promot", MessageBoxButton.OK);
            // The message offers only an OK button. The page moves to Logic.xaml, with
            // para=Currency in the query string, only when the result is OK.
            if (result == MessageBoxResult.OK)
            {
                NavigationService.Navigate(new Uri("/Logic.xaml?para=Currency", UriKind.Relative)); 
            }  
        }

        private void ApplicationBarIconButton_Click_1(object sender, EventArgs e)
        {
            // Returns to the previous page without writing anything. Unsaved edits are lost, and
            // the next arrival here reloads the rows from the file.
            NavigationService.GoBack();
        }

        private void UpdateAll()
        {
            // Starts the fourteen downloads in ratesName order. Each starter checks the network
            // again and does nothing when none is available. The order of these calls says nothing
            // about the order in which the answers arrive.
            UpdateUSD();
            UpdateCNY();
            UpdateHKD();
            UpdateTWD();
            UpdateEUR();
            UpdateGBP();
            UpdateAUD();
            UpdateKRW();
            UpdateJPY();
            UpdateCAD();
            UpdateSGD();
            UpdateRUB();
            UpdateBRL();
            UpdateINR();
        }

        private void ApplicationBarIconButton_Click_2(object sender, EventArgs e)
        {
            // Asks before going online. Any result other than OK ends the method with no field and
            // no file changed.
            MessageBoxResult result1 = MessageBox.Show("Do you want to access the Internet?", "Prompt", MessageBoxButton.OKCancel);
            if (result1 == MessageBoxResult.OK)
            {
                // Without a network, only the message in the else branch shows, and nothing is
                // downloaded or written.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    // UpdateAll only starts the downloads; none of them has finished when it
                    // returns. The file written just below holds the underscored fields as they
                    // are at that moment. Any that have not yet been received still hold the
                    // stored rates. Each download callback then writes the file again with the
                    // values it has so far.
                    UpdateAll();

                    // Edits typed into the boxes live only in the plain fields, so they do not
                    // reach the file written here.
                    using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        userStore.DeleteFile("Converter\\rate.xml");

                        using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                        {
                            // Uses the same element layout as the save button's document, so
                            // InitializeCurrencyPage can read a file produced by either path.
                            XDocument root = new XDocument(
                                new XElement("rates",
                                    new XElement("USD",
                                         new XElement("name", "USD"),
                                            new XElement("value", _USD.ToString())),
                                     new XElement("CNY",
                                         new XElement("name", "CNY"),
                                         new XElement("value", _CNY.ToString())),
                                     new XElement("HKD",
                                         new XElement("name", "HKD"),
                                         new XElement("value", _HKD.ToString())),
                                     new XElement("TWD",
                                         new XElement("name", "TWD"),
                                         new XElement("value", _TWD.ToString())),
                                     new XElement("EUR",
                                         new XElement("name", "EUR"),
                                         new XElement("value", _EUR.ToString())),
                                     new XElement("GBP",
                                         new XElement("name", "GBP"),
                                         new XElement("value", _GBP.ToString())),
                                     new XElement("AUD",
                                         new XElement("name", "AUD"),
                                         new XElement("value", _AUD.ToString())),
                                     new XElement("KRW",
                                         new XElement("name", "KRW"),
                                         new XElement("value", _KRW.ToString())),
                                     new XElement("JPY",
                                         new XElement("name", "JPY"),
                                         new XElement("value", _JPY.ToString())),
                                     new XElement("CAD",
                                         new XElement("name", "CAD"),
                                         new XElement("value", _CAD.ToString())),
                                     new XElement("SGD",
                                         new XElement("name", "SGD"),
                                         new XElement("value", _SGD.ToString())),
                                     new XElement("RUB",
                                         new XElement("name", "RUB"),
                                         new XElement("value", _RUB.ToString())),
                                     new XElement("BRL",
                                         new XElement("name", "BRL"),
                                         new XElement("value", _BRL.ToString())),
                                     new XElement("INR",
                                         new XElement("name", "INR"),
                                         new XElement("value", _INR.ToString()))));

                            root.Save(userStream);
                            userStream.Dispose();
                        }

                        userStore.Dispose();
                    }

                    // The message shows whether or not any download has finished. The page reached
                    // next may therefore read a file that a later callback will replace.
                    MessageBoxResult result2 = MessageBox.Show("The rates has updated！", "Prompt", MessageBoxButton.OK);
                    if (result2 == MessageBoxResult.OK)
                    {
                        NavigationService.Navigate(new Uri("/Logic.xaml?para=Currency", UriKind.Relative)); 
                    
                    }
                }
                else
                {
                    MessageBox.Show("The network is not available！", "Oops", MessageBoxButton.OK);
                }
            }
        }

 

        //获取当前汇率
        //美元
        private void UpdateUSD()
        {
            // The network is checked again here, so this starter can also be called on its own.
            // Without a network nothing starts and _USD keeps its loaded value.
            if (NetworkInterface.GetIsNetworkAvailable()) 
            {
                // A new client is created for each request, so each currency's answer goes only to
                // its own handler. The query string names the pair being asked for.
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|USD&count=1"));

                // 4. 当读取完成回调
                webClient.DownloadStringCompleted += webClient_USD_DownloadStringCompleted;     
            }
        }

        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // Going back with the key takes the same path as the application bar's back button, so
            // unsaved edits are dropped either way.
            NavigationService.GoBack();
            // The page goes back itself, so the key's own going back is cancelled.
            e.Cancel = true;
            base.OnBackKeyPress(e);
        }

        //美元下载完成后的事件
        private void webClient_USD_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // Reading e.Result throws when the request failed, and so does a body that is not a
            // number. The empty catch then leaves _USD, count and the file as they were.
            try
            {
                // The whole response body is taken as the rate. A body of 1.0 sets _USD to 1, and
                // the file later stores that as 1.
                _USD = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;
  
                // The file is rewritten from all fourteen received fields, not just this one. It
                // holds every rate received so far, plus the values loaded with the page for the
                // rest.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Each callback opens the path afresh, so whichever callback writes last
                    // decides the file's final content.
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // The element layout matches the one InitializeCurrencyPage reads: each
                        // code element holds a name and then a value.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }

            }
            catch (Exception) { }
        }




        private void UpdateINR()
        {
            // UpdateAll calls this last of the fourteen. The offline check makes the call do
            // nothing when no network is reported.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // The client is a local, so once the download has started nothing but the attached
                // handler refers to it.
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_INR_DownloadStringCompleted;
                // The handler is attached before the download starts, so it is in place whenever
                // the completion is raised.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|INR&count=1"));

            }
        }

        //印度卢比下载完成后的事件
        private void webClient_INR_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // An error from the request, the parse or the file write is caught here and dropped
            // without any message.
            try
            {
                // For example, a body of 83.2 sets _INR to 83.2. A body with units or extra words
                // makes the parse throw, and nothing below it runs.
                _INR = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // The store is obtained for each callback and released at the end of the using
                // block.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // FileMode.Create empties the file first, so a shorter text leaves no part
                    // of the old one behind.
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // Only the received fields are written here; the plain fields that the
                        // save button writes are not touched. A later save from this page instance
                        // can therefore overwrite these downloaded rates with the edited ones.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }

        private void UpdateRUB()
        {
            // Follows the same pattern as every starter: check the network, create a client,
            // attach the RUB handler, then start the download.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_RUB_DownloadStringCompleted;
                // The call returns at once. The answer arrives later through
                // webClient_RUB_DownloadStringCompleted.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|RUB&count=1"));

            }
        }

        //俄罗斯卢布下载完成后的事件
        private void webClient_RUB_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // Covers both a failed download and a body that is not a number. In either case _RUB
            // keeps its value.
            try
            {
                // For example, a body of 90.5 gives _RUB 90.5, and the file's RUB value becomes
                // 90.5 on the write below.
                _RUB = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // The file is opened only after the parse has succeeded, so an answer that is not
                // a number never empties the file.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // The fourteen entries are written in ratesName order, each code element
                        // holding its name and then its value.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }


        private void UpdateBRL()
        {
            // Like the other starters, this one does nothing when no network is reported, and _BRL
            // keeps its loaded value.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_BRL_DownloadStringCompleted;
                // Only the BRL handler is attached to this client, so the response can change no
                // field but _BRL.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|BRL&count=1"));

            }
        }

        //巴西雷亚尔下载完成后的事件
        private void webClient_BRL_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // Exceptions from the result, the parse and the storage calls all end here silently.
            try
            {
                // The parse comes before count is raised, so count counts only answers that were
                // numbers.
                _BRL = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // Because every callback writes all the fields, two answers arriving one
                        // after the other both end up in the file. The second write still carries
                        // the field that the first one set.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }

        private void UpdateSGD()
        {
            // The same offline check as the other starters; with no network, _SGD keeps the value
            // loaded with the page.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_SGD_DownloadStringCompleted;
                // The SGD handler was attached on the line above, before this download starts.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|SGD&count=1"));

            }
        }

        //新加坡元下载完成后的事件
        private void webClient_SGD_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // A failure anywhere below leaves _SGD, count and the file as they were, and shows no
            // message.
            try
            {
                // The body is parsed with the current culture, the same culture the file is later
                // read with. For example, a body of 1.35 gives _SGD 1.35.
                _SGD = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // From here on, the parse has succeeded and count has already been raised. Only
                // then is the store opened.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // The document carries all fourteen received fields, so the SGD answer is
                        // stored next to every other rate received so far.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        // The save runs inside the try, so an exception from the storage write is
                        // caught as well.
                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }
           
        private void UpdateCAD()
        {
            // Skipped when offline; otherwise one CAD download is started.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_CAD_DownloadStringCompleted;
                // The request goes out once; no retry is made if it fails.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|CAD&count=1"));

            }
        }

        //加拿大元下载完成后的事件
        private void webClient_CAD_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // A failed request or a body that is not a number is caught here, and _CAD keeps its
            // previous value.
            try
            {
                // For example, a body of 1.36 sets _CAD to 1.36. A later answer for another
                // currency writes this value again, because every write includes every field.
                _CAD = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // The store is opened only after the parse has succeeded.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // The layout is the one InitializeCurrencyPage expects: each code element
                        // holds a three-letter name and then a value.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }  


        private void UpdateJPY()
        {
            // With no network the download is never started, and the JPY row keeps its loaded
            // rate.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_JPY_DownloadStringCompleted;
                // The JPY handler is attached on the line above, so it is in place before the
                // request starts.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|JPY&count=1"));

            }
        }

        //日元下载完成后的事件
        private void webClient_JPY_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // A failure anywhere in this block is dropped without a message, and the file stays as
            // it was.
            try
            {
                // For example, a body of 150.25 sets _JPY to 150.25, which is written back as
                // 150.25.
                _JPY = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // The whole file is rewritten for this one new field, carrying the other thirteen
                // received fields as they stand now.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // The received fields are written in the same order as ratesName.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }  

        private void UpdateKRW()
        {
            // Checks for a network before starting, like every starter here.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_KRW_DownloadStringCompleted;
                // Starts the KRW download and returns at once; the rate arrives later through the
                // KRW handler.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|KRW&count=1"));

            }
        }

        //韩元下载完成后的事件
        private void webClient_KRW_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // An exception from reading the result, parsing it or writing the file is caught here
            // and ignored.
            try
            {
                // A whole-number body works too: 1300 sets _KRW to 1300, which is stored as 1300.
                _KRW = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // The parse has succeeded by this point, so the file is replaced only with a valid
                // set of numbers.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // Element names must match ratesName for the rows to find them when the
                        // page is built again.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }

        private void UpdateAUD()
        {
            // Does nothing when offline; otherwise one AUD request is started.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_AUD_DownloadStringCompleted;
                // Returns before the answer arrives; the AUD handler does the rest.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|AUD&count=1"));
            }
        }

        //澳元下载完成后的事件
        private void webClient_AUD_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // A failed request or a body that is not a number leaves _AUD, count and the file
            // unchanged.
            try
            {
                // For example, a body of 1.52 sets _AUD to 1.52.
                _AUD = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // Written only after a successful parse; the other twelve currencies and USD are
                // carried along from their received fields.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // The same fourteen-entry layout as every other writer in this page.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }

        private void UpdateGBP()
        {
            // A network check comes first, so this starter is harmless to call when offline.
            if (NetworkInterface.GetIsNetworkAvailable())
            {

                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_GBP_DownloadStringCompleted;
                // The GBP handler was attached on the line above, so it is ready before the
                // request starts.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|GBP&count=1"));

            }
        }

        //英镑下载完成后的事件
        private void webClient_GBP_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // Errors from the result, the parse or the write are dropped here without a message.
            try
            {
                // For example, a body of 0.79 sets _GBP to 0.79.
                _GBP = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // Reached only after the parse has succeeded and count has been raised.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // Every received field is written again, so the GBP answer is stored next
                        // to all the rates received so far.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }


        private void UpdateEUR()
        {
            // Nothing starts without a network, and _EUR keeps the value loaded with the page.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_EUR_DownloadStringCompleted;
                // The EUR handler is attached before this call starts the request.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|EUR&count=1"));
            }
        }

        //欧元下载完成后的事件
        private void webClient_EUR_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // A failed request or a body that is not a number ends here, with no change to _EUR or
            // the file.
            try
            {
                // For example, a body of 0.92 sets _EUR to 0.92, which the write below stores as
                // 0.92.
                _EUR = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // The file is replaced only after this parse has succeeded.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // The layout matches what InitializeCurrencyPage reads: a code element
                        // holding its name and then its value.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }


        //更新新台币
        private void UpdateTWD()
        {
            // Checks for a network first; when none is reported, _TWD keeps its loaded value.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_TWD_DownloadStringCompleted;
                // Starts the TWD request and returns; the answer is handled in
                // webClient_TWD_DownloadStringCompleted.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|TWD&count=1"));
            }
        }

        //新台币下载完成后的事件
        private void webClient_TWD_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // Exceptions from the result, the parse or the file write are all swallowed here.
            try
            {
                // For example, a body of 31.5 sets _TWD to 31.5.
                _TWD = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // The whole file is written again, with this field and the thirteen others as they
                // stand now.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // Entries are written in ratesName order, each with its name and then its
                        // value.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }
             

        private void UpdateHKD()
        {
            // The same offline check as the other starters.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringCompleted += webClient_HKD_DownloadStringCompleted;
                // The HKD handler is attached on the line above, so it catches this request's
                // completion.
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|HKD&count=1"));
            }
        }

        //港币下载完成后的事件
        private void webClient_HKD_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // A failed download or a body that is not a number leaves _HKD and the file untouched.
            try
            {
                // For example, a body of 7.8 sets _HKD to 7.8.
                _HKD = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;

                // Runs only after a successful parse, so the file is never replaced because of a
                // bad answer.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // All fourteen received fields are written, so the other answers already
                        // received stay in the file.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }

        //更新人民币
        private void UpdateCNY()
        {
            // With no network, no CNY request is made and _CNY keeps its loaded value.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // A new client is created for the CNY request alone.
                var webClient = new System.Net.WebClient();
                // 3. 开始异步下载
                webClient.DownloadStringAsync(new Uri("http://api.rates.example/currency/?exchange=USD|CNY&count=1"));
                // 4. 当读取完成回调
                webClient.DownloadStringCompleted += webClient_CNY_DownloadStringCompleted;
            }
        }


        //人民币下载完成后的事件
        private void webClient_CNY_DownloadStringCompleted(object sender, System.Net.DownloadStringCompletedEventArgs e)
        {
            // Errors from reading the result, parsing it or writing the file end here without a
            // message.
            try
            {
                // For example, a body of 7.1 sets _CNY to 7.1, and the CNY row reads 7.1 the next
                // time the page is built.
                _CNY = double.Parse(e.Result);

                //记录接收汇率的次数
                count++;
 
                // Opened only after the parse has succeeded and count has been raised.
                using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (StreamWriter userStream = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", FileMode.Create, FileAccess.Write, userStore)))
                    {
                        // The same layout as every writer in this page: the code element, then a
                        // name child, then a value child.
                        XDocument root = new XDocument(
                            new XElement("rates",
                                new XElement("USD",
                                     new XElement("name", "USD"),
                                        new XElement("value", _USD.ToString())),
                                 new XElement("CNY",
                                     new XElement("name", "CNY"),
                                     new XElement("value", _CNY.ToString())),
                                 new XElement("HKD",
                                     new XElement("name", "HKD"),
                                     new XElement("value", _HKD.ToString())),
                                 new XElement("TWD",
                                     new XElement("name", "TWD"),
                                     new XElement("value", _TWD.ToString())),
                                 new XElement("EUR",
                                     new XElement("name", "EUR"),
                                     new XElement("value", _EUR.ToString())),
                                 new XElement("GBP",
                                     new XElement("name", "GBP"),
                                     new XElement("value", _GBP.ToString())),
                                 new XElement("AUD",
                                     new XElement("name", "AUD"),
                                     new XElement("value", _AUD.ToString())),
                                 new XElement("KRW",
                                     new XElement("name", "KRW"),
                                     new XElement("value", _KRW.ToString())),
                                 new XElement("JPY",
                                     new XElement("name", "JPY"),
                                     new XElement("value", _JPY.ToString())),
                                 new XElement("CAD",
                                     new XElement("name", "CAD"),
                                     new XElement("value", _CAD.ToString())),
                                 new XElement("SGD",
                                     new XElement("name", "SGD"),
                                     new XElement("value", _SGD.ToString())),
                                 new XElement("RUB",
                                     new XElement("name", "RUB"),
                                     new XElement("value", _RUB.ToString())),
                                 new XElement("BRL",
                                     new XElement("name", "BRL"),
                                     new XElement("value", _BRL.ToString())),
                                 new XElement("INR",
                                     new XElement("name", "INR"),
                                     new XElement("value", _INR.ToString()))));

                        // Serializes the tree through the writer; the end of the using block
                        // flushes the text and closes the file.
                        root.Save(userStream);
                        userStream.Dispose();
                    }

                    userStore.Dispose();
                }
            }
            catch (Exception) { }
        }
    }
}
