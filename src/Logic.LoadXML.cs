/*
 * Seeds the app's isolated storage with default conversion tables, writing one XML file per
 * category under the Converter folder the first time that category is asked for. LoadXML compares
 * the para string against nine category names. For the match, it opens the per-user store and
 * checks whether that category's file is already present. Only if the file is missing does it
 * create the folder, build a document with LINQ to XML and save it. Each document has one root
 * element and one child per unit, and each child holds a name text and a value text. A file that
 * already exists is never rewritten, so its contents survive every later call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using System.IO.IsolatedStorage;
using System.IO;
using Microsoft.Phone.Controls;

namespace Converter
{
    public partial class Logic : PhoneApplicationPage
    {

        /// <summary>
        /// Each test is an equality check against a different literal, so at most one branch runs
        /// per call. If para is null or matches no category, every test is false, because string ==
        /// does not throw on null. The method then returns without touching storage. Calling it
        /// again for a category whose file exists costs only opening the store and one FileExists
        /// check.
        /// </summary>
        private void LoadXML()
        {
                // Length table: the km entry holds 1, and every other entry holds how many of that
                // unit make one km, so the values stand in ratio to each other. For example, in
                // 39370.0787402 divided by m 1000 gives 39.37 in per m.
                if (para == "Length")
                {
                    // GetUserStoreForApplication returns the store scoped to this application and
                    // user. It is opened separately in each branch and released when the using
                    // block ends, so no store handle outlives the call.
                    using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        // This check makes the defaults a one-time seed. Once length.xml exists,
                        // even with different values in it, this branch writes nothing and the
                        // stored contents stay as they are. Every branch uses the same backslash
                        // path form inside the Converter folder.
                        if (!isf.FileExists("Converter\\length.xml"))
                        {
                            // The file lives in the Converter folder, so the folder is created
                            // before the stream is opened. The call runs even when another
                            // category's branch has already made that folder.
                            isf.CreateDirectory("Converter");
                            // FileMode.Create creates the file, or truncates one of the same name,
                            // but here it is reached only after FileExists returned false. The
                            // StreamWriter wraps the IsolatedStorageFileStream, and disposing the
                            // writer also closes that stream, so the using block releases both.
                            using (StreamWriter writefile = new StreamWriter(new IsolatedStorageFileStream("Converter\\length.xml", System.IO.FileMode.Create, isf)))
                            {
                                // The whole tree is built in memory before anything is written.
                                // The root is named length, and each child is named by a unit code
                                // with two children: name holds the label text with a trailing
                                // colon, and value holds the factor as a string. Because values
                                // are stored as text, parsing them into numbers, including which
                                // decimal separator is expected, falls to whatever reads the file.
                                XDocument doc = new XDocument(
                                new XElement("length", // Root.
                                    new XElement("km", // Child #1.
                                        new XElement("name", "km:"),
                                        new XElement("value", "1")),
                                    new XElement("m", // Child #2.
                                        new XElement("name", "m:"),
                                        new XElement("value", "1000")),
                                    new XElement("dm",
                                        new XElement("name", "dm:"), // Child #3.
                                        new XElement("value", "10000")),
                                    new XElement("cm", // Child #4.
                                        new XElement("name", "cm:"),
                                        new XElement("value", "100000")),
                                    new XElement("mm", // Child #5.
                                        new XElement("name", "mm:"),
                                        new XElement("value", "1000000")),
                                    new XElement("um", // Child #6.
                                        new XElement("name", "um:"),
                                        new XElement("value", "1000000000")),
                                    new XElement("nmi", // Child #7.
                                        new XElement("name", "nmi:"),
                                        new XElement("value", "0.5399568")),
                                    new XElement("mi", // Child #8.
                                        new XElement("name", "mi:"),
                                        new XElement("value", "0.6213712")),
                                    new XElement("fur", // Child #9.
                                        new XElement("name", "fur:"),
                                        new XElement("value", "4.9709695")),
                                    new XElement("yd", // Child #10.
                                        new XElement("name", "yd:"),
                                        new XElement("value", "1093.6132983")),
                                    new XElement("ft", // Child #11.
                                        new XElement("name", "ft:"),
                                        new XElement("value", "3280.8398950")),
                                    new XElement("in", // Child #12.    
                                        new XElement("name", "in:"),
                                        new XElement("value", "39370.0787402"))));
                                // Save serialises the tree through the writer, and the children
                                // appear in the file in the same order they were added above, so
                                // that order is what a reader of the file sees.
                                doc.Save(writefile);
                                // Disposing the writer here flushes its buffer and closes the file
                                // before the using block ends. The using statement's own Dispose
                                // that follows finds the writer already closed.
                                writefile.Dispose();
                            }
                        }
                        // The store is disposed at the end of its using block whether the file was
                        // written or skipped. The using statement's Dispose at the closing brace
                        // then runs on a store that is already disposed.
                        isf.Dispose();
                    }
                }

                // Power table: W is the reference entry with value 1, and each other value is that
                // unit's amount for one W. For example, kW 0.001 means 1000 W make 1 kW. Js and
                // Nms also hold 1, so they carry the same factor as W.
                if (para == "Power")
                {
                    using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        // Same seed pattern as the length branch, checked against power.xml. An
                        // existing file is left unchanged.
                        if (!isf.FileExists("Converter\\power.xml"))
                        {
                            isf.CreateDirectory("Converter");
                            using (StreamWriter writefile = new StreamWriter(new IsolatedStorageFileStream("Converter\\power.xml", System.IO.FileMode.Create, isf)))
                            {
                                // Ten children under the root power, in the order the file will
                                // keep. Every label text is the element name with a colon
                                // appended.
                                XDocument doc = new XDocument(
                                new XElement("power", // Root.
                                    new XElement("W", // Child #1.
                                        new XElement("name", "W:"),
                                        new XElement("value", "1")),
                                    new XElement("kW", // Child #2.
                                        new XElement("name", "kW:"),
                                        new XElement("value", "0.001")),
                                    new XElement("HP", // Child #3.
                                        new XElement("name", "HP:"), 
                                        new XElement("value", "0.001341")),
                                    new XElement("PS", // Child #4.
                                        new XElement("name", "PS:"),
                                        new XElement("value", "0.0013600")),
                                    new XElement("kgms", // Child #5.
                                        new XElement("name", "kgms:"),
                                        new XElement("value", "0.1020000")),
                                    new XElement("kcals", // Child #6.
                                        new XElement("name", "kcals:"),
                                        new XElement("value", "0.0002390")),
                                    new XElement("Btus", // Child #7.
                                        new XElement("name", "Btus:"),
                                        new XElement("value", "0.0009478")),
                                    new XElement("ftlbs", // Child #8.
                                        new XElement("name", "ftlbs:"),
                                        new XElement("value", "0.7376000")),
                                    new XElement("Js", // Child #9.
                                        new XElement("name", "Js:"),
                                        new XElement("value", "1")),
                                    new XElement("Nms", // Child #10.    
                                        new XElement("name", "Nms:"),
                                        new XElement("value", "1"))));
                                doc.Save(writefile);
                                writefile.Dispose();
                            }
                        }
                        isf.Dispose();
                    }
                }

                // Area table: km2 is the reference at 1, and the squared metric units grow by a
                // factor of 100 per step, as in m2 1000000 then dm2 100000000. Values such as mm2
                // 1000000000000 exceed the range of a 32-bit int, so anything parsing them needs a
                // wider numeric type.
                if (para == "Area")
                {
                    using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (!isf.FileExists("Converter\\area.xml"))
                        {
                            isf.CreateDirectory("Converter");
                            using (StreamWriter writefile = new StreamWriter(new IsolatedStorageFileStream("Converter\\area.xml", System.IO.FileMode.Create, isf)))
                            {
                                // Eleven children under the root area. The metric squared units
                                // come first with whole-number values, followed by entries whose
                                // values carry up to seven decimal places as text.
                                XDocument doc = new XDocument(
                                new XElement("area", // Root.
                                    new XElement("km2", // Child #1.
                                        new XElement("name", "km2:"),
                                        new XElement("value", "1")),
                                    new XElement("ha", // Child #2.
                                        new XElement("name", "ha:"),
                                        new XElement("value", "100")),
                                    new XElement("m2", // Child #3.
                                        new XElement("name", "m2:"),
                                        new XElement("value", "1000000")),
                                    new XElement("dm2", // Child #4.
                                        new XElement("name", "dm2:"),
                                        new XElement("value", "100000000")),
                                    new XElement("cm2", // Child #5.
                                        new XElement("name", "cm2:"),
                                        new XElement("value", "10000000000")),
                                    new XElement("mm2", // Child #6.
                                        new XElement("name", "mm2:"),
                                        new XElement("value", "1000000000000")),
                                    new XElement("sqmi", // Child #7.
                                        new XElement("name", "sqmi:"),
                                        new XElement("value", "0.3861022")),
                                    new XElement("sqrc", // Child #8.
                                        new XElement("name", "sqrd:"),
                                        new XElement("value", "39536.8610347")),
                                    new XElement("sqyd", // Child #9.
                                        new XElement("name", "sqyd:"),
                                        new XElement("value", "1195990.0463011")),
                                    new XElement("sqft", // Child #10.
                                        new XElement("name", "sqft:"),
                                        new XElement("value", "10763910.4167097")),
                                    new XElement("sqin", // Child #11.    
                                        new XElement("name", "sqin:"),
                                        new XElement("value", "1550003100.0061998"))));
                                doc.Save(writefile);
                                writefile.Dispose();
                            }
                        }
                        isf.Dispose();
                    }
                }

                // Volume table: m3 is the reference at 1, and the metric entries step by powers of
                // ten. For example, cm3 1000000 divided by dm3 1000 gives 1000 cm3 per dm3.
                if (para == "Volume")
                {
                    using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (!isf.FileExists("Converter\\volume.xml"))
                        {
                            isf.CreateDirectory("Converter");
                            using (StreamWriter writefile = new StreamWriter(new IsolatedStorageFileStream("Converter\\volume.xml", System.IO.FileMode.Create, isf)))
                            {
                                // Because the file is written only when absent, changing a literal
                                // in this tree has no effect on a device that already holds
                                // volume.xml. New values show up there only after that file is
                                // removed. The same holds for every table in this method.
                                XDocument doc = new XDocument(
                                new XElement("volume", // Root.
                                    new XElement("m3", // Child #1.
                                        new XElement("name", "m3:"),
                                        new XElement("value", "1")),
                                    new XElement("hl", // Child #2.
                                        new XElement("name", "hl:"),
                                        new XElement("value", "10")),
                                    new XElement("hal", // Child #3.
                                        new XElement("name", "hal:"),
                                        new XElement("value", "100")),
                                    new XElement("dm3", // Child #4.
                                        new XElement("name", "dm3:"),
                                        new XElement("value", "1000")),
                                    new XElement("dl", // Child #5.
                                        new XElement("name", "dl:"),
                                        new XElement("value", "10000")),
                                    new XElement("cl", // Child #6.
                                        new XElement("name", "cl:"),
                                        new XElement("value", "100000")),
                                    new XElement("cm3", // Child #7.
                                        new XElement("name", "cm3:"),
                                        new XElement("value", "1000000")),
                                    new XElement("mm3", // Child #8.
                                        new XElement("name", "mm3:"),
                                        new XElement("value", "1000000000")),
                                    new XElement("bu", // Child #9.
                                        new XElement("name", "bu:"),
                                        new XElement("value", "28.3775933")),
                                    new XElement("pk", // Child #10.
                                        new XElement("name", "pk:"),
                                        new XElement("value", "113.5103730")),
                                    new XElement("qt", // Child #11.
                                        new XElement("name", "qt:"),
                                        new XElement("value", "908.0829843")),
                                    new XElement("bal", // Child #12. 
                                        new XElement("name", "bal:"),
                                        new XElement("value", "219.9692483")),
                                    new XElement("floz", // Child #13.    
                                        new XElement("name", "floz:"),
                                        new XElement("value", "35195.0797279"))));
                                doc.Save(writefile);
                                writefile.Dispose();
                            }
                        }
                        isf.Dispose();
                    }
                }

                // Pressure table: bar is the reference at 1, so hPa and mbar both hold 1000 and
                // carry the same factor. For example, kPa 100 divided by PSI 14.503774 gives about
                // 6.89 kPa per PSI.
                if (para == "Pressure")
                {
                    using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (!isf.FileExists("Converter\\pressure.xml"))
                        {
                            isf.CreateDirectory("Converter");
                            using (StreamWriter writefile = new StreamWriter(new IsolatedStorageFileStream("Converter\\pressure.xml", System.IO.FileMode.Create, isf)))
                            {
                                // Thirteen children under the root pressure. As in the power
                                // table, each label text is the element name followed by a colon.
                                XDocument doc = new XDocument(
                                new XElement("pressure", // Root.
                                    new XElement("bar", // Child #1.
                                        new XElement("name", "bar:"),
                                        new XElement("value", "1")),
                                    new XElement("kPa", // Child #2.
                                        new XElement("name", "kPa:"),
                                        new XElement("value", "100")),
                                    new XElement("hPa", // Child #3.
                                        new XElement("name", "hPa:"),
                                        new XElement("value", "1000")),
                                    new XElement("mbar", // Child #4.
                                        new XElement("name", "mbar:"),
                                        new XElement("value", "1000")),
                                    new XElement("Pa", // Child #5.
                                        new XElement("name", "Pa:"),
                                        new XElement("value", "100000")),
                                    new XElement("atm", // Child #6.
                                        new XElement("name", "atm:"),
                                        new XElement("value", "0.98692327")),
                                    new XElement("mmHg", // Child #7.
                                        new XElement("name", "mmHg:"),
                                        new XElement("value", "750.06168")),
                                    new XElement("lbfft2", // Child #8.
                                        new XElement("name", "lbfft2:"),
                                        new XElement("value", "2088.5435")),
                                    new XElement("PSI", // Child #9.
                                        new XElement("name", "PSI:"),
                                        new XElement("value", "14.503774")),
                                    new XElement("inHg", // Child #10.
                                        new XElement("name", "inHg:"),
                                        new XElement("value", "29.529988")),
                                    new XElement("kgfcm2", // Child #11. 
                                        new XElement("name", "kgfcm2:"),
                                        new XElement("value", "1.0197162")),
                                    new XElement("kgfm2", // Child #12.    
                                        new XElement("name", "kgfm2:"),
                                        new XElement("value", "10197.162")),
                                    new XElement("mmh2o", // Child #13.    
                                        new XElement("name", "mmh2o:"),
                                        new XElement("value", "10197.2"))));
                                doc.Save(writefile);
                                writefile.Dispose();
                            }
                        }
                        isf.Dispose();
                    }
                }

                // Temperature entries are not factors like those in the other tables. Each value
                // is the reading of one degree C on that scale: F is 1 × 1.8 + 32 = 33.8 and K is
                // 1 + 273.15 = 274.15. The ratio of two values therefore gives a conversion only
                // at 1 C; 2 C is 35.6 F, not 2 × 33.8.
                if (para == "Temperature")
                {
                    using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (!isf.FileExists("Converter\\temperature.xml"))
                        {
                            isf.CreateDirectory("Converter");
                            using (StreamWriter writefile = new StreamWriter(new IsolatedStorageFileStream("Converter\\temperature.xml", System.IO.FileMode.Create, isf)))
                            {
                                XDocument doc = new XDocument(
                                new XElement("temperature", // Root.
                                    new XElement("C", // Child #1.
                                        new XElement("name", "C:"),
                                        new XElement("value", "1")),
                                    new XElement("F", // Child #2.
                                        new XElement("name", "F:"),
                                        new XElement("value", "33.8")),
                                    new XElement("K", // Child #3.
                                        new XElement("name", "K:"),
                                        new XElement("value", "274.15")),
                                    new XElement("Ra", // Child #4.
                                        new XElement("name", "Ra:"),
                                        new XElement("value", "493.467")),
                                    new XElement("Re", // Child #5.    
                                        new XElement("name", "Re:"),
                                        new XElement("value", "0.8"))));
                                doc.Save(writefile);
                                writefile.Dispose();
                            }
                        }
                        isf.Dispose();
                    }
                }

                // Weight table: Tonne is the reference at 1, so Kg 1000 and g 1000000 give 1000 g
                // per Kg. Likewise, oz 35273.9619496 divided by lb 2204.6226218 gives 16 oz per
                // lb.
                if (para == "Weight")
                {
                    using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (!isf.FileExists("Converter\\weight.xml"))
                        {
                            isf.CreateDirectory("Converter");
                            using (StreamWriter writefile = new StreamWriter(new IsolatedStorageFileStream("Converter\\weight.xml", System.IO.FileMode.Create, isf)))
                            {
                                XDocument doc = new XDocument(
                                new XElement("weight", // Root.
                                    new XElement("Tonne", // Child #1.
                                        new XElement("name", "Tonne:"),
                                        new XElement("value", "1")),
                                    new XElement("Kg", // Child #2.
                                        new XElement("name", "Kg:"),
                                        new XElement("value", "1000")),
                                    new XElement("g", // Child #3.
                                        new XElement("name", "g:"),
                                        new XElement("value", "1000000")),
                                    new XElement("mg", // Child #4.
                                        new XElement("name", "mg:"),
                                        new XElement("value", "1000000000")),
                                    new XElement("lbt", // Child #5.   
                                        new XElement("name", "lbt:"),
                                        new XElement("value", "2679.2288807")),
                                    new XElement("ozt", // Child #6.    
                                        new XElement("name", "ozt:"),
                                        new XElement("value", "32150.7465686")),
                                    new XElement("dwt", // Child #7.    
                                        new XElement("name", "dwt:"),
                                        new XElement("value", "643014.9313726")),
                                    new XElement("oz", // Child #8.    
                                        new XElement("name", "oz:"),
                                        new XElement("value", "35273.9619496")),
                                    new XElement("lb", // Child #9.    
                                        new XElement("name", "lb:"),
                                        new XElement("value", "2204.6226218"))));
                                doc.Save(writefile);
                                writefile.Dispose();
                            }
                        }
                        isf.Dispose();
                    }
                }

                // Currency rates are keyed by currency code, with USD as the reference at 1.
                // Unlike the unit tables, the name text has no trailing colon. The file is
                // rate.xml and its root is rates, so neither follows the category word the way the
                // other branches do. Reading CNY 6.47660004 against USD 1, one USD maps to about
                // 6.4766 CNY.
                if (para == "Currency")
                {
                    using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (!isf.FileExists("Converter\\rate.xml"))
                        {
                            isf.CreateDirectory("Converter");
                            using (StreamWriter writefile = new StreamWriter(new IsolatedStorageFileStream("Converter\\rate.xml", System.IO.FileMode.Create, isf)))
                            {
                                // These rates are fixed literals written once. As with the other
                                // tables, the file is created only when missing, so this method
                                // never refreshes rate.xml once it exists.
                                XDocument doc = new XDocument(
                                new XElement("rates", // Root.
                                    new XElement("USD", // Child #1.
                                        new XElement("name", "USD"),
                                        new XElement("value", "1")),
                                    new XElement("CNY", // Child #2.
                                        new XElement("name", "CNY"),
                                        new XElement("value", "6.47660004")),
                                    new XElement("HKD", // Child #3.
                                        new XElement("name", "HKD"),
                                        new XElement("value", "7.7868278")),
                                    new XElement("TWD", // Child #4.
                                        new XElement("name", "TWD"),
                                        new XElement("value", "28.9947519")),
                                    new XElement("EUR", // Child #5.   
                                        new XElement("name", "EUR"),
                                        new XElement("value", "0.700280112")),
                                    new XElement("GBP", // Child #6.    
                                        new XElement("name", "GBP"),
                                        new XElement("value", "0.624882834")),
                                    new XElement("AUD", // Child #7.    
                                        new XElement("name", "AUD"),
                                        new XElement("value", "0.957670944")),
                                    new XElement("KRW", // Child #8.    
                                        new XElement("name", "KRW"),
                                        new XElement("value", "1085.77633")),
                                    new XElement("JPY", // Child #9.    
                                        new XElement("name", "JPY"),
                                        new XElement("value", "80.8865162")),
                                    new XElement("CAD", // Child #10.    
                                        new XElement("name", "CAD"),
                                        new XElement("value", "0.986601946")),
                                    new XElement("SGD", // Child #11.    
                                        new XElement("name", "SGD"),
                                        new XElement("value", "1.2422993")),
                                    new XElement("RUB", // Child #12.    
                                        new XElement("name", "RUB"),
                                        new XElement("value", "28.2414076")),
                                    new XElement("BRL", // Child #13.    
                                        new XElement("name", "BRL"),
                                        new XElement("value", "1.59399891")),
                                    new XElement("INR", // Child #14.    
                                        new XElement("name", "INR"),
                                        new XElement("value", "45.0308461"))));
                                doc.Save(writefile);
                                writefile.Dispose();
                            }
                            // In this branch the store is disposed inside the FileExists block.
                            // When rate.xml already exists, this explicit call is skipped and the
                            // store is released only by the enclosing using statement.
                            isf.Dispose();
                        }
                    }
                }

                // Heat table: here the first entry J holds 100000 rather than 1, so every value
                // describes the same quantity of 100000 J in its own unit. Ratios still work: J
                // 100000 divided by kWh 0.02778 gives about 3600000 J per kWh, and divided by kcal
                // 23.89 gives about 4186 J per kcal.
                if (para == "Heat")
                {
                    using (IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (!isf.FileExists("Converter\\heat.xml"))
                        {
                            isf.CreateDirectory("Converter");
                            using (StreamWriter writefile = new StreamWriter(new IsolatedStorageFileStream("Converter\\heat.xml", System.IO.FileMode.Create, isf)))
                            {
                                // Eight children under the root heat. Values such as kgm
                                // 10199.9999986 and ftlb 73760.0000001 carry long fractional
                                // tails, and because they are stored as text they reach the file
                                // exactly as written here.
                                XDocument doc = new XDocument(
                                new XElement("heat", // Root.
                                    new XElement("J", // Child #1.
                                        new XElement("name", "J:"),
                                        new XElement("value", "100000")),
                                    new XElement("kgm", // Child #2.
                                        new XElement("name", "kgm:"),
                                        new XElement("value", "10199.9999986")),
                                    new XElement("PSh", // Child #3.
                                        new XElement("name", "PSh:"),
                                        new XElement("value", "0.03777")),
                                    new XElement("HPh", // Child #4.
                                        new XElement("name", "HPh:"),
                                        new XElement("value", "0.03725")),
                                    new XElement("kWh", // Child #5.   
                                        new XElement("name", "kWh:"),
                                        new XElement("value", "0.0277800")),
                                    new XElement("kcal", // Child #6.    
                                        new XElement("name", "kcal:"),
                                        new XElement("value", "23.89")),
                                    new XElement("Btu", // Child #7.    
                                        new XElement("name", "Btu:"),
                                        new XElement("value", "94.78")),
                                    new XElement("ftlb", // Child #8.    
                                        new XElement("name", "ftlb:"),
                                        new XElement("value", "73760.0000001"))));
                                // Same save-then-dispose sequence as the earlier branches. Heat is
                                // the last test, so for any other value of para this comparison
                                // still runs after the earlier ones.
                                doc.Save(writefile);
                                writefile.Dispose();
                            }
                        }
                        isf.Dispose();
                    }
                }
        }
    }
}
