/*
 * Builds the currency and energy conversion pages in code, one row per unit, each row a Grid
 * holding a background image, a unit label, a numeric text box and a convert button, appended to
 * stackPanel. The shared arrays grid, textBlock, image, textBox and button are filled by row
 * index. The values come from rate.xml and heat.xml in isolated storage and are parsed into rates
 * and heats. The currency page runs LoadXML, then CheckXML, and if CheckXML reports a stored "0"
 * it rewrites rate.xml with built-in defaults before reading it. Every text box gets the stored
 * value in both Text and Tag, and every row hooks Logic_GotFocus and Logic_Click.
 */
namespace Converter
{
    using System;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Xml.Linq;
    using Microsoft.Phone.Controls;
    using System.Windows.Media.Imaging;
    public partial class Logic : PhoneApplicationPage
    {
        /// <summary>
        /// count is the number of rows to build and must not exceed the length of grid, textBlock,
        /// image, textBox, button, rates or ratesName, since each is indexed by i.
        /// </summary>
        private void InitializeCurrencyPage(int count)
        {
            LoadXML();
            // CheckXML opens rate.xml with FileMode.Open, so it throws rather than returning false
            // if the file is absent after LoadXML.
            if (CheckXML())
            {
                // Both branches show the application bar and build the same row layout. The else
                // branch differs only in rewriting rate.xml with defaults before each row reads
                // its value.
                ApplicationBar.IsVisible = true;
                for (int i = 0; i < count; i++)
                {
                    // The grid is 456 wide, and the child margins below split it into a left
                    // column for the image and label, a middle text box and a right-hand button.
                    grid[i] = new Grid();

                    grid[i].Name = "gridPanel" + i;
                    grid[i].Width = 456;
                    grid[i].Height = 88;
                    grid[i].Margin = new Thickness(0d, 0d, 0d, 0d);


                    textBlock[i] = new TextBlock();
                    textBlock[i].Name = "textBlock_" + i;
                    textBlock[i].FontSize = 21;
                    textBlock[i].Height = 70;
                    textBlock[i].Width = 70;

                    // Label order is fixed here while the value comes from ratesName[i], so
                    // ratesName must list the codes in this same order or labels and rates
                    // mismatch. Indices above 13 leave the label empty.
                    switch (i)
                    {
                        case 0: textBlock[i].Text = ParaType.Currency.USD.ToString();
                            break;
                        case 1: textBlock[i].Text = ParaType.Currency.CNY.ToString();
                            break;
                        case 2: textBlock[i].Text = ParaType.Currency.HKD.ToString();
                            break;
                        case 3: textBlock[i].Text = ParaType.Currency.TWD.ToString();
                            break;
                        case 4: textBlock[i].Text = ParaType.Currency.EUR.ToString();
                            break;
                        case 5: textBlock[i].Text = ParaType.Currency.GBP.ToString();
                            break;
                        case 6: textBlock[i].Text = ParaType.Currency.AUD.ToString();
                            break;
                        case 7: textBlock[i].Text = ParaType.Currency.KRW.ToString();
                            break;
                        case 8: textBlock[i].Text = ParaType.Currency.JPY.ToString();
                            break;
                        case 9: textBlock[i].Text = ParaType.Currency.CAD.ToString();
                            break;
                        case 10: textBlock[i].Text = ParaType.Currency.SGD.ToString();
                            break;
                        case 11: textBlock[i].Text = ParaType.Currency.RUB.ToString();
                            break;
                        case 12: textBlock[i].Text = ParaType.Currency.BRL.ToString();
                            break;
                        case 13: textBlock[i].Text = ParaType.Currency.INR.ToString();
                            break;
                    }
                    
                    // A right margin of 377 confines the label to the leftmost 79 pixels, the same
                    // area as the image beneath it.
                    textBlock[i].Margin = new Thickness(0d, 28d, 377d, -10d);
                    textBlock[i].TextAlignment = TextAlignment.Center;

                    image[i] = new Image();
                    image[i].Width = 80;
                    image[i].Height = 50;
                    image[i].Margin = new Thickness(0d, 9d, 377d, 9d);
                    // The image and label share the same cell and margins, so the label is drawn
                    // over this background.
                    image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative));
                    


                    textBox[i] = new TextBox();
                    textBox[i].Name = "textBox_" + i;
                    textBox[i].Width = 320;
                    textBox[i].Height = 70;
                    // A left margin of 79 starts the text box just past the label column.
                    textBox[i].Margin = new Thickness(79, 9, 55, 9);
                    // The Number input scope brings up the numeric on-screen keyboard for this
                    // box.
                    textBox[i].InputScope = new InputScope()
                    {
                        Names = { 
                                            new InputScopeName()
                                                {
                                                    NameValue = InputScopeNameValue.Number
                                                }
                        }
                    };

                    // The store is opened and the whole file is reparsed once per row, so building
                    // count rows parses rate.xml count times.
                    using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        using (IsolatedStorageFileStream stream = store.OpenFile(@"Converter\rate.xml", System.IO.FileMode.Open))
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                string fileContent = reader.ReadToEnd();
                                XElement info = XElement.Parse(fileContent);

                                if (info.Name.LocalName != null)
                                {
                                    // Element returns null for a name that is missing from the
                                    // file, and the .Value below then throws
                                    // NullReferenceException.
                                    XElement tmpElement = info.Element(ratesName[i]);
                                    // An element's Value joins the text of its name and value
                                    // children. For example "KRW" + "1085.77633" gives
                                    // "KRW1085.77633", and Substring(3) strips the three-letter
                                    // code to leave "1085.77633". This relies on every name being
                                    // exactly three characters.
                                    textBox[i].Text = tmpElement.Value.Substring(3);
                                    // Tag keeps a copy of the loaded text alongside Text.
                                    textBox[i].Tag = tmpElement.Value.Substring(3);
                                    // `double.Parse` uses the current culture, which App sets to
                                    // the invariant one, so a stored value such as "6.47660004"
                                    // parses with its ".".
                                    rates[i] = double.Parse(tmpElement.Value.Substring(3));
                                }
                            }
                        }
                    }
                    // The focus handler is attached after Text is set, so filling in the loaded
                    // value does not involve it.
                    textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                    // The button is 70 wide with a left margin of 385, so within the 456-wide grid
                    // it ends at 455, on the right edge.
                    button[i] = new Button();
                    button[i].Name = "btn_" + i;
                    button[i].Width = 70;
                    button[i].Height = 70;
                    button[i].BorderThickness = new Thickness(0);
                    button[i].Margin = new Thickness(385d, 0d, 0d, 0d);
                    // Every row's button shares this handler. The row index is carried in the Name
                    // "btn_" + i.
                    button[i].Click += Logic_Click;
                    // Each button gets its own ImageBrush and BitmapImage.
                    ImageBrush img = new ImageBrush();
                    img.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                    button[i].Background = img;


                    // Children added later draw on top, so this order layers the label over the
                    // image and leaves the text box and button above both.
                    grid[i].Children.Add(image[i]);
                    grid[i].Children.Add(textBlock[i]);
                    grid[i].Children.Add(textBox[i]);
                    grid[i].Children.Add(button[i]);


                    // stackPanel is not cleared here, so each row is appended after any children
                    // it already holds.
                    stackPanel.Children.Add(grid[i]);
                }
            }
            else
            {
                // This branch is taken when CheckXML found a rate stored as exactly "0".
                ApplicationBar.IsVisible = true;
                for (int i = 0; i < count; i++)
                {
                    grid[i] = new Grid();

                    grid[i].Name = "gridPanel" + i;
                    grid[i].Width = 456;
                    grid[i].Height = 88;
                    grid[i].Margin = new Thickness(0d, 0d, 0d, 0d);


                    textBlock[i] = new TextBlock();
                    textBlock[i].Name = "textBlock_" + i;
                    textBlock[i].FontSize = 21;
                    textBlock[i].Height = 70;
                    textBlock[i].Width = 70;

                    switch (i)
                    {
                        case 0: textBlock[i].Text = ParaType.Currency.USD.ToString();
                            break;
                        case 1: textBlock[i].Text = ParaType.Currency.CNY.ToString();
                            break;
                        case 2: textBlock[i].Text = ParaType.Currency.HKD.ToString();
                            break;
                        case 3: textBlock[i].Text = ParaType.Currency.TWD.ToString();
                            break;
                        case 4: textBlock[i].Text = ParaType.Currency.EUR.ToString();
                            break;
                        case 5: textBlock[i].Text = ParaType.Currency.GBP.ToString();
                            break;
                        case 6: textBlock[i].Text = ParaType.Currency.AUD.ToString();
                            break;
                        case 7: textBlock[i].Text = ParaType.Currency.KRW.ToString();
                            break;
                        case 8: textBlock[i].Text = ParaType.Currency.JPY.ToString();
                            break;
                        case 9: textBlock[i].Text = ParaType.Currency.CAD.ToString();
                            break;
                        case 10: textBlock[i].Text = ParaType.Currency.SGD.ToString();
                            break;
                        case 11: textBlock[i].Text = ParaType.Currency.RUB.ToString();
                            break;
                        case 12: textBlock[i].Text = ParaType.Currency.BRL.ToString();
                            break;
                        case 13: textBlock[i].Text = ParaType.Currency.INR.ToString();
                            break;
                    }
                    
                    textBlock[i].Margin = new Thickness(0d, 28d, 377d, -10d);
                    textBlock[i].TextAlignment = TextAlignment.Center;


                    image[i] = new Image();
                    image[i].Width = 80;
                    image[i].Height = 50;
                    image[i].Margin = new Thickness(0d, 9d, 377d, 9d);
                    image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative));
                    
                
                    textBox[i] = new TextBox();
                    textBox[i].Name = "textBox_" + i;
                    textBox[i].Width = 320;
                    textBox[i].Height = 70;
                    textBox[i].Margin = new Thickness(79, 9, 55, 9);
                    textBox[i].InputScope = new InputScope()
                    {
                        Names = { 
                                            new InputScopeName()
                                                {
                                                    NameValue = InputScopeNameValue.Number
                                                }
                        }
                    };
                    // This block runs on every pass of the loop. It deletes rate.xml and writes
                    // the defaults again, and then the block below reads row i from the file just
                    // written.
                    using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        // DeleteFile throws if the file does not exist. Here it must exist,
                        // because CheckXML has just opened it.
                        store.DeleteFile(@"Converter\rate.xml");
                        // FileMode.Create with write access produces an empty file for the new
                        // document, and the using block closes it before the reread below.
                        using (StreamWriter writer = new StreamWriter(new IsolatedStorageFileStream(@"Converter\rate.xml", System.IO.FileMode.Create, System.IO.FileAccess.Write, store)))
                        {
                            // Each code element holds a name child equal to the code and a value
                            // child, so Value reads as code followed by number. That is the layout
                            // the Substring(3) reads depend on. USD is stored as "1".
                            XDocument dataKeeper = new XDocument(
                                                new XElement("rates", new XElement("USD", new XElement("name", "USD"), new XElement("value", "1")),
                                                                      new XElement("CNY", new XElement("name","CNY"), new XElement("value","6.47660004")),
                                                                      new XElement("HKD", new XElement("name","HKD"), new XElement("value","7.7868278")),
                                                                      new XElement("TWD", new XElement("name","TWD"), new XElement("value","28.9947519")),
                                                                      new XElement("EUR", new XElement("name", "EUR"), new XElement("value", "0.700280112")),
                                                                      new XElement("GBP", new XElement("name", "GBP"), new XElement("value", "0.624882834")),
                                                                      new XElement("AUD", new XElement("name", "AUD"), new XElement("value", "0.957670944")),
                                                                      new XElement("KRW", new XElement("name","KRW"), new XElement("value","1085.77633")),
                                                                      new XElement("JPY", new XElement("name", "JPY"), new XElement("value", "80.8865162")),
                                                                      new XElement("CAD", new XElement("name", "CAD"), new XElement("value", "0.986601946")),
                                                                      new XElement("SGD", new XElement("name", "SGD"), new XElement("value", "1.2422993")),
                                                                      new XElement("RUB", new XElement("name","RUB"), new XElement("value","28.2414076")),
                                                                      new XElement("BRL", new XElement("name","BRL"), new XElement("value","1.59399891")),
                                                                      new XElement("INR", new XElement("name","INR"), new XElement("value","45.0308461"))
                                                        ));
                            // Save serialises the whole document through the writer. It is flushed
                            // when the using block disposes the writer.
                            dataKeeper.Save(writer);
                        }
                    }
                    // A second store is opened here, after the writer above has been disposed, so
                    // the new file can be opened for reading.
                    using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        using (IsolatedStorageFileStream stream = store.OpenFile(@"Converter\rate.xml", System.IO.FileMode.Open))
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                string fileContent = reader.ReadToEnd();
                                XElement info = XElement.Parse(fileContent);

                                if (info.Name.LocalName != null)
                                {
                                    XElement tmpElement = info.Element(ratesName[i]);
                                    // With the defaults just written, row 1 reads Value
                                    // "CNY6.47660004", and Substring(3) gives "6.47660004".
                                    textBox[i].Text = tmpElement.Value.Substring(3);
                                    textBox[i].Tag = tmpElement.Value.Substring(3);
                                    // This parses the same text shown in the box, so rates[i] and
                                    // textBox[i].Text start out equal.
                                    rates[i] = double.Parse(tmpElement.Value.Substring(3));
                                }
                            }
                        }
                    }
                    textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                    button[i] = new Button();
                    button[i].Name = "btn_" + i;
                    button[i].Width = 70;
                    button[i].Height = 70;
                    button[i].BorderThickness = new Thickness(0);
                    button[i].Margin = new Thickness(385d, 0d, 0d, 0d);
                    button[i].Click += Logic_Click;
                    ImageBrush img = new ImageBrush();
                    img.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                    button[i].Background = img;


                    grid[i].Children.Add(image[i]);
                    grid[i].Children.Add(textBlock[i]);
                    grid[i].Children.Add(textBox[i]);
                    grid[i].Children.Add(button[i]);


                    stackPanel.Children.Add(grid[i]);
                }
            }
        }
        /// <summary>
        /// Returns false if any of the rates is stored exactly as the text "0". A value
        /// written as "0.0" or "00" still counts as valid, so a zero rate like that passes this
        /// check.
        /// </summary>
        private bool CheckXML()
        {
            // The result starts true and only turns false. Once a zero is seen, the remaining
            // names are still checked but cannot change the result.
            bool returnValue=true;

            // rate.xml must hold an element for each name in `ratesName`. A missing element throws
            // NullReferenceException.
            for (int i = 0; i < ratesName.Length; i++)
            {
                // The loop opens and parses rate.xml once for each name in ratesName.
                using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // This stream is not in a using statement of its own. It is closed by the
                    // explicit Dispose call further down and by the reader that wraps it.
                    IsolatedStorageFileStream stream = store.OpenFile(@"Converter\rate.xml", System.IO.FileMode.Open);
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string fileContent = reader.ReadToEnd();
                        XElement info = XElement.Parse(fileContent);

                        if (info.Name.LocalName != null)
                        {
                            // A name listed in ratesName but absent from the file leaves
                            // tmpElement null, as described above the loop.
                            XElement tmpElement = info.Element(ratesName[i]);
                            // Value joins the code and the value, so an element holding "CNY" and
                            // "0" reads "CNY0" and Substring(3) is "0". A value of "0.0" reads
                            // "CNY0.0", gives "0.0" and passes.
                            if(tmpElement.Value.Substring(3)=="0")
                            {
                                returnValue=false;
                            }
                        }
                        // The enclosing using disposes the reader again on exit, which has no
                        // further effect after this call.
                        reader.Dispose();
                        stream.Dispose();
                    }
                }
            }
            return returnValue;    
        }
       
        /// <summary>
        /// This follows the same row layout as the currency page, with eight fixed energy-unit
        /// labels and values read from heat.xml. It has no validity check and no default file.
        /// </summary>
        private void InitializeHeatPage(int count)
        {
            // heat.xml is opened with FileMode.Open further down, so it has to exist once LoadXML
            // returns.
            LoadXML();
            for (int i = 0; i < count; i++)
            {
                grid[i] = new Grid();

                grid[i].Name = "gridPanel" + i;
                grid[i].Width = 456;
                grid[i].Height = 88;
                grid[i].Margin = new Thickness(0d, 0d, 0d, 0d);


                textBlock[i] = new TextBlock();
                textBlock[i].Name = "textBlock_" + i;
                textBlock[i].FontSize = 21;
                textBlock[i].Height = 70;
                textBlock[i].Width = 70;

                // Labels are fixed by index, so heatName must list its element names in this same
                // order. Indices above 7 leave the label empty.
                switch (i)
                {
                    case 0: textBlock[i].Text = "J";
                        break;
                    case 1: textBlock[i].Text = "kg·m";
                        break;
                    case 2: textBlock[i].Text = "PS·h";
                        break;
                    case 3: textBlock[i].Text = "HP·h";
                        break;
                    case 4: textBlock[i].Text = "kW·h";
                        break;
                    case 5: textBlock[i].Text = "kcal";
                        break;
                    case 6: textBlock[i].Text = "Btu";
                        break;
                    case 7: textBlock[i].Text = "ft·lb";
                        break;
                }
                textBlock[i].Margin = new Thickness(0d, 28d, 377d, -10d);
                textBlock[i].TextAlignment = TextAlignment.Center;

                image[i] = new Image();
                image[i].Width = 80;
                image[i].Height = 50;
                image[i].Margin = new Thickness(0d, 9d, 377d, 9d);
                image[i].Source = new BitmapImage(new Uri("Pictures/blue_bg.png", UriKind.Relative));

                textBox[i] = new TextBox();
                textBox[i].Name = "textBox_" + i;
                textBox[i].Width = 320;
                textBox[i].Height = 70;
                textBox[i].Margin = new Thickness(79, 9, 55, 9);
                textBox[i].InputScope = new InputScope()
                {
                    Names = { 
                                            new InputScopeName()
                                                {
                                                    NameValue = InputScopeNameValue.Number
                                                }
                    }
                };

                // As on the currency page, the store is opened and the file is reparsed for each
                // row.
                using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (IsolatedStorageFileStream stream = store.OpenFile(@"Converter\heat.xml", System.IO.FileMode.Open))
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            string fileContent = reader.ReadToEnd();
                            XElement info = XElement.Parse(fileContent);

                            if (info.Name.LocalName != null)
                            {
                                // A name in heatName that is missing from heat.xml leaves
                                // tmpElement null, and the .Value on the next line throws.
                                XElement tmpElement = info.Element(heatName[i]);
                                // The text after the last colon is kept. For a Value "abc:12.5",
                                // LastIndexOf returns 3 and the result is "12.5". With no colon,
                                // -1 + 1 = 0 keeps the whole string.
                                textBox[i].Text = tmpElement.Value.Substring(tmpElement.Value.LastIndexOf(":") + 1);
                                textBox[i].Tag = tmpElement.Value.Substring(tmpElement.Value.LastIndexOf(":") + 1);
                                // The parsed text matches what goes into Text and Tag, so heats[i]
                                // starts out equal to the shown value. Text that is not a number
                                // throws FormatException here.
                                heats[i] = double.Parse(tmpElement.Value.Substring(tmpElement.Value.LastIndexOf(":") + 1));
                            }
                        }
                    }
                }

                // This uses the same focus handler as the currency rows.
                textBox[i].GotFocus += new RoutedEventHandler(Logic_GotFocus);

                button[i] = new Button();
                button[i].Name = "btn_" + i;
                button[i].Width = 70;
                button[i].Height = 70;
                button[i].BorderThickness = new Thickness(0);
                button[i].Margin = new Thickness(385d, 0d, 0d, 0d);
                // Heat rows share the same click handler as currency rows. The index is carried in
                // the button's Name.
                button[i].Click += Logic_Click;
                ImageBrush img = new ImageBrush();
                img.ImageSource = new BitmapImage(new Uri("Pictures/convert_button.png", UriKind.Relative));
                button[i].Background = img;


                // Later children draw on top, as in the currency rows, so the label sits over the
                // image.
                grid[i].Children.Add(image[i]);
                grid[i].Children.Add(textBlock[i]);
                grid[i].Children.Add(textBox[i]);
                grid[i].Children.Add(button[i]);


                // Rows are appended to stackPanel in index order.
                stackPanel.Children.Add(grid[i]);
            }
        }
    }
}
