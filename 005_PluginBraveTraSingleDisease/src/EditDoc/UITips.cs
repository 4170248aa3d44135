/*
 * Shows a single shared ShowBox on the UI thread, replacing any box already open.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Plugin.BraveTra.SingleDisease.EditDoc
{
    public class UITips
    {

        private static ShowBox showBox = null;

        public static void AlertBox(RoutedEventHandler save, RoutedEventHandler cancel)
        {
            try
            {
                // Invoke runs synchronously on the UI thread, so the caller blocks until the modal
                // box returns.
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                {
                    if (showBox != null)
                    {
                        // Closing the previous box keeps only one box in the static field at a
                        // time.
                        showBox.Close();
                    }
                    showBox = new ShowBox(save, cancel);
                    showBox.ShowShowBox();
                }));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
