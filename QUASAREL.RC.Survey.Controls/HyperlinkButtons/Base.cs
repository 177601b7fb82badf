/*
 * Abstract hyperlink button that runs its UpdateUI hook on every Loaded event, so derived buttons
 * can set their state once they are in the visual tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace QUASAREL.RC.Survey.Controls.HyperlinkButtons
{
    public abstract class Base : HyperlinkButton
    {
        #region Constructors

        public Base()
        {
            this.Loaded += new RoutedEventHandler(Base_Loaded);
        }
        #endregion 

        #region Protected

        /// <summary>
        /// Overrides should call the base method, or UpdateUI no longer runs on load.
        /// </summary>
        protected virtual void OnLoaded(object sender, RoutedEventArgs e)
        {
            UpdateUI();
        }
        protected virtual void UpdateUI()
        {

        }
        
        #endregion 


        #region Events

        void Base_Loaded(object sender, RoutedEventArgs e)
        {
            OnLoaded(sender, e);
        }

        #endregion
    }
}
