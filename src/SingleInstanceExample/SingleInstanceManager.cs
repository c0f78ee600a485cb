using System;
using Microsoft.VisualBasic.ApplicationServices;

namespace SingleInstanceExample
{
    /// <summary>
    /// Runs the WPF application under the VisualBasic single-instance host so a second launch does
    /// not start another copy.
    /// </summary>
    public sealed class SingleInstanceManager : WindowsFormsApplicationBase
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // The start password chooses the role: the first argument of the launch, or without one
            // the built-in ServiceTool, which chooses the Maintenance role.
            SingleInstanceManager sim = new SingleInstanceManager(args.Length > 0 ? args[0] : "ServiceTool");
            sim.Run(args);
        }
	    
	    private string Password = string.Empty;
	    
	    /// <summary>
        /// Application Constructor
        /// </summary>
        public SingleInstanceManager(string arg)
        {      
            this.IsSingleInstance = true;
            this.Password = arg;
        } 
	    
	    
	    public Initialization.App Application { get; private set; }
	    
	    /// <summary>
        /// 起動処理
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected override bool OnStartup(Microsoft.VisualBasic.ApplicationServices.StartupEventArgs e)
        {
            Application = new Initialization.App();
            Application.SetRole(this.Password);
            this.Application.Run();
	    
	    // Returning false stops the base host from running its own Windows Forms message loop
	    // after the WPF loop ends.
	    return false;
        }   
	    
	    /// <summary>
        /// 二重起動処理: brings the running window back instead of starting another copy.
        /// </summary>
        /// <param name="eventArgs"></param>
        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {
            base.OnStartupNextInstance(eventArgs);
            this.Application.Activate();
        }
    }
}
