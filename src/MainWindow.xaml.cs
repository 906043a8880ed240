/*
 * When the main grid loads, opens a SaverForm and closes this window once that form closes, so
 * this window lives as long as the form.
 */
using System.Windows;
using System.Windows.Controls;



namespace Bubbles
{
    /// MainWindow.xaml の相互作用ロジック
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void OnMainGridLoaded( object sender, RoutedEventArgs e )
        {
            var saver   = new SaverForm();
            saver.Show();

            // 本フォームを閉じるとメインが閉じる
            saver.FormClosed    += (s, d) => { this.Close(); };
        }
    } // MainWindow
} // Bubbles
