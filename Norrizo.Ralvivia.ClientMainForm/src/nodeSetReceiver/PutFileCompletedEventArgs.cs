namespace Norrizo.Ralvivia.ClientMainForm.nodeSetReceiver {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void PutFileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
