/*
 * Hosts the WPF application and keeps a role string, which starts empty and becomes "User" or
 * "Maintenance" when SetRole gets a matching password. OnStartup passes that role to a new
 * InitializationModel, so SetRole must run before the application starts. Activate restores and
 * focuses the main window.
 */
using System.Windows;

using Initialization.Model;

namespace Initialization
{
    /// <summary>
    /// アプリケーション クラス
    /// </summary>
    public class App : System.Windows.Application
    {
	    
	    /// <summary>
	    /// Stays empty unless SetRole matches one of its two passwords, and is passed on unchanged
	    /// to InitializationModel.
	    /// </summary>
	    private string role = string.Empty;
	    
	    /// <summary>
        /// Application Constructor
        /// </summary>
        public App()
        {
        }
	    
	    
	    /// <summary>
        ///アプリケーション起動Activate
        /// </summary>
        public void Activate()
        {
         
            // A minimized window is restored first so that activating it brings it back into view.
            if (this.MainWindow.WindowState == WindowState.Minimized)
            {
                this.MainWindow.WindowState = WindowState.Normal;
            }
            this.MainWindow.Activate();
   
        }
	    
	    
	    /// <summary>
        /// ロールを変更する
        /// </summary>
        /// <param name="password">パスワード</param>
        public void SetRole(string password)
        {
            // A null or empty password, or any text other than the two below, leaves the current
            // role as it was.
            if(!string.IsNullOrEmpty(password))
            {
                if(password == "UserTool")
                {
                    this.role = "User";
                }
                else if(password == "ServiceTool")
                {
                    this.role = "Maintenance";
                }
            }
        }
        
        
        /// <summary>
        /// 起動処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
                {
                    base.OnStartup(e);
                    // The model gets the role as it stands at startup, so a later SetRole call
                    // does not reach this instance.
                    InitializationModel imodel = new InitializationModel(this.role);
                }
        
        protected override void OnExit(ExitEventArgs e)
                {
                    base.OnExit(e);
                    
                }
        
    }
}
