// Starts the app on the stand-in phone, as the phone's host does.
Microsoft.Phone.Device.Run(new Converter.App(), "/MainPage.xaml");
