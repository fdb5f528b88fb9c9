namespace GalraDor.WirelEx_Fire.Pages.Debug
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// Trace listener that routes output to a textbox
    /// </summary>
    public class TextBoxTraceListener : TraceListener
    {
        // TextBox as output
        TextBox _OutputTextBox;

        // Categories to filter in the textbox, null to output all
        string _CategoryFilter;

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        /// <param name="outputTextBox">The textbox to use as output</param>
        public TextBoxTraceListener(TextBox outputTextBox, string categoryFilter)
        {
            // A null filter shows all categories.
            _OutputTextBox = outputTextBox;
            _CategoryFilter = categoryFilter;
            // The listener is named after its category so TraceDataPanel can remove it with
            // Trace.Listeners.Remove(name).
            this.Name = categoryFilter;
        }

        /// <summary>
        /// Writes a message to the textbox
        /// </summary>
        /// <param name="message">The message to write</param>
        public override void Write(string message)
        {
            // Declares invoked method
            Action invokedMethod = () =>
            {
                // DateTime.Now is read when the action runs. A call from another thread is queued
                // with BeginInvoke and returns at once, so the stamp is the UI-thread time, not
                // the time of the call. Each Write call adds its own stamp.
                string formattedMessage = string.Format("[{0}]\t{1}", DateTime.Now, message);
                _OutputTextBox.AppendText(formattedMessage);
            };

            // Invokes if necessary
            if (_OutputTextBox.InvokeRequired)
                _OutputTextBox.BeginInvoke(invokedMethod);
            else
                invokedMethod();
        }

        /// <summary>
        /// Writes a message to the textbox, if the category matches those to trace
        /// </summary>
        /// <param name="message">The message to write</param>
        /// <param name="category">The category of the message</param>
        public override void Write(string message, string category)
        {
            // Exact, case-sensitive match on the category. Messages written without a category
            // never reach this check and are always shown.
            if (_CategoryFilter != null && _CategoryFilter != category)
            {
                return;
            }
            this.Write(message);
        }

        /// <summary>
        /// Writes a message to the textbox, and terminates the current line
        /// </summary>
        /// <param name="message">The message to write</param>
        public override void WriteLine(string message)
        {
            // The newline is added before any category check, so a filtered line is dropped whole.
            this.Write(message + Environment.NewLine);
        }

        /// <summary>
        /// Writes a message to the textbox, if the category matches those to trace, and terminates the current line
        /// </summary>
        /// <param name="message">The message to write</param>
        /// <param name="category">The category of the message</param>
        public override void WriteLine(string message, string category)
        {
            // The category is passed on, so the filter in Write(string, string) applies.
            this.Write(message + Environment.NewLine, category);
        }
    }
}
