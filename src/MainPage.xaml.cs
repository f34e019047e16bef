/*
 * Serves as the home screen, where every tile is a MouseLeftButtonDown handler that navigates to
 * another page. The conversion tiles all go to the same Logic.xaml, and only the para query value
 * naming the category differs. The about tile goes to About.xaml with no query. The handlers keep
 * no state. Each Navigate call pushes a new entry on the frame's back stack, so the phone's back
 * button, or GoBack on the about page, returns here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Marketplace;
using Microsoft.Phone.Tasks;

namespace Converter
{
    public partial class MainPage : PhoneApplicationPage
    {
        // 构造函数
        public MainPage()
        {
            InitializeComponent();      
        }

        #region 4行NavPage
        
        // 重量 
        private void img_Weight_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Logic.xaml receives the chosen category only through this query value, so the exact
            // text, here Weight, is what that page gets.
            NavigationService.Navigate(new Uri("/Logic.xaml?para=Weight", UriKind.Relative));
           
        }

        // 长度
        private void img_Length_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Logic.xaml?para=Length", UriKind.Relative));
        }

        // 温度
        private void img_Temperature_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Logic.xaml?para=Temperature", UriKind.Relative));
        }

        // 压力
        private void img_Pressure_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Logic.xaml?para=Pressure", UriKind.Relative));
        }


        // 体积
        private void img_Volume_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Logic.xaml?para=Volume", UriKind.Relative));
        }

        // 面积
        private void img_Area_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Logic.xaml?para=Area", UriKind.Relative));
        }

        // 功率
        private void img_Power_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Logic.xaml?para=Power", UriKind.Relative));
        }

        // 热量
        private void img_Heat_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Logic.xaml?para=Heat", UriKind.Relative));
        }
        // 货币
        private void img_Currency_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Currency goes through the same page as the physical units. Only the para value tells
            // them apart.
            NavigationService.Navigate(new Uri("/Logic.xaml?para=Currency", UriKind.Relative));
        }
        #endregion

        // 关于
        private void img_About_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // No query string is passed here. The about page's back button returns to this page
            // through GoBack.
            NavigationService.Navigate(new Uri("/About.xaml",UriKind.Relative));
        }

    }
}
