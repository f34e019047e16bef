using System;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Converter
{
    public partial class App : Application
    {
        /// <summary>
        /// 提供对电话应用程序的根框架的轻松访问。
        /// </summary>
        /// <returns>电话应用程序的根框架。</returns>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public App()
        {
            // 全局处理未捕获的异常。
            UnhandledException += Application_UnhandledException;
            
            // 显示正在调试的图形分析信息。
            if (Debugger.IsAttached)
            {
                // 显示当前帧速率计数器。
                Application.Current.Host.Settings.EnableFrameRateCounter = true;               
            }

            // 标准 Silverlight 初始化
            InitializeComponent();

            // 特定于电话的初始化
            InitializePhoneApplication();
        }

        // 应用程序启动(例如，从“开始”菜单启动)时执行的代码
        // 此代码将不在应用程序重新激活时执行  
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            // The stored tables, the rate service and the number boxes all write numbers with a
            // "." whatever the phone's region, so they are read and shown in that form.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        // 应用程序激活(被带到前台)时执行的代码
        // 此代码将不在应用程序首次启动时执行
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            // As at launch.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        // 应用程序停用(发送到后台)时执行的代码
        // 此代码将不在应用程序关闭时执行
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {

        }

        // 应用程序关闭(例如，用户点击“后退”)时执行的代码
        // 此代码将不在应用程序停用时执行
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // 导航到失败时执行的代码
        private void RootFrame_NavigationFailed(object sender, System.Windows.Navigation.NavigationFailedEventArgs e)
        {
            // The debugger breaks only when one is attached. Otherwise a failed navigation is not
            // handled here at all.
            if (Debugger.IsAttached)
            {
                // 出现导航失败。
                // 出现导航失败。中断到调试器
                Debugger.Break();
            }
        }

        // 出现未处理的异常时执行的代码
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // e.Handled is never set. After the break, the exception still goes on unhandled and
            // ends the app.
            if (Debugger.IsAttached)
            {
                // 出现未处理的异常;中断到调试器
                Debugger.Break();
            }
        }

        #region 电话应用程序初始化

        // 避免双重初始化
        private bool phoneApplicationInitialized = false;

        // 请勿向此方法中添加任何其他代码
        private void InitializePhoneApplication()
        {
            // Guard against a second call, which would create another frame and subscribe its
            // handlers twice.
            if (phoneApplicationInitialized)
                return;

            // 创建框架，但先不要将其设置为 RootVisual；这使得
            // 启动屏幕保持活动状态，直至准备就绪并呈现应用程序。
            RootFrame = new PhoneApplicationFrame();
            // RootVisual is not set here. It is set only after the first navigation completes, so
            // the splash screen stays up until the first page is ready to render.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // 处理导航故障
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // Set after both handlers are attached, so the guard skips only a fully set-up frame.
            phoneApplicationInitialized = true;
        }

        // 请勿向此方法中添加任何其他代码
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // 如果尚未设置 RootVisual，则进行设置
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // 取消处理，现在初次导航已完成
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion
    }
}
