/*
 * Two stopwatches share one one-second DispatcherTimer, and a single button hands timing from one
 * to the other. Switch only flips the running flags, and dtTicker does all counting and display.
 * On each tick it advances whichever stopwatch is running and writes it to l1 or l2. It then shows
 * the first stopwatch's share of the combined time in exactly one of four labels, chosen by
 * percentage band.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace WpfApp8
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Switch never sets both flags true, so at most one stopwatch counts on a given tick.
        /// </summary>
        private bool t1running = false, t2running = false;
        /// <summary>
        /// Seconds and minutes stay in 0–59 through the rollover in dtTicker, while hours grow
        /// without limit.
        /// </summary>
        private int t1sec = 0, t1min = 0, t1hour = 0, t2sec = 0, t2min = 0, t2hour = 0;

        /// <summary>
        /// Always a whole number, because it is assigned the result of integer division.
        /// </summary>
        private double procent;
		public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first click starts stopwatch 1. Every later click swaps which one runs, so the
        /// button can never stop both.
        /// </summary>
        private void Switch(object sender, RoutedEventArgs e)
        {
            if (!t1running && !t2running) t1running = true;
            else if (t1running)
            {
                t1running = false;
                t2running = true;
            }
            else
            {
                t1running = true;
                t2running = false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
			// Ticks keep arriving even while neither stopwatch runs, so the percentage labels are
			// refreshed every second regardless.
			DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(1000);
            dispatcherTimer.Tick += dtTicker;
            dispatcherTimer.Start();
		}

        private void dtTicker(object sender, EventArgs e)
        {
            if (t1running)
            {
                t1sec++;
                // At 60 seconds the minute advances, or at 59:59 the hour advances and minutes
                // reset.
                if (t1sec == 60)
                {
                    if (t1min != 59)
                    {
                        t1min++;
                        t1sec = 0;
                    }
                    else
                    {
                        t1min = 0;
                        t1sec = 0;
                        t1hour++;
                    }
                }

                // Hours are not zero-padded but minutes and seconds are: 1 h 2 min 3 s shows
                // "1:02:03", and 5 min 7 s shows "05:07".
                if (t1hour >= 1)
                {
                    if (t1min >= 10)
                        if (t1sec >= 10) l1.Content = t1hour + ":" + t1min + ":" + t1sec;
                        else l1.Content = t1hour + ":" + t1min + ":0" + t1sec;
                    else
                        if (t1sec >= 10) l1.Content = t1hour + ":0" + t1min + ":" + t1sec;
                    else l1.Content = t1hour + ":0" + t1min + ":0" + t1sec;
                }
                else
                {
                    if (t1min >= 10)
                        if (t1sec >= 10) l1.Content = t1min + ":" + t1sec;
                        else l1.Content = t1min + ":0" + t1sec;
                    else
                        if (t1sec >= 10) l1.Content = "0" + t1min + ":" + t1sec;
                    else l1.Content = "0" + t1min + ":0" + t1sec;
                }
            }
            // Same counting and formatting as stopwatch 1, written to l2.
            if (t2running)
            {
                t2sec++;
                if (t2sec == 60)
                {
                    if (t2min != 59)
                    {
                        t2min++;
                        t2sec = 0;
                    }
                    else
                    {
                        t2min = 0;
                        t2sec = 0;
                        t2hour++;
                    }
                }
                if (t2hour >= 1)
                {
                    if (t2min >= 10)
                        if (t2sec >= 10) l2.Content = t2hour + ":" + t2min + ":" + t2sec;
                        else l2.Content = t2hour + ":" + t2min + ":0" + t2sec;
                    else
                        if (t2sec >= 10) l2.Content = t2hour + ":0" + t2min + ":" + t2sec;
                    else l2.Content = t2hour + ":0" + t2min + ":0" + t2sec;
                }
                else
                {
                    if (t2min >= 10)
                        if (t2sec >= 10) l2.Content = t2min + ":" + t2sec;
                        else l2.Content = t2min + ":0" + t2sec;
                    else
                        if (t2sec >= 10) l2.Content = "0" + t2min + ":" + t2sec;
                    else l2.Content = "0" + t2min + ":0" + t2sec;
                }
            }

            // Requiring stopwatch 2 to have time keeps the divisor on the next line above zero.
            if (t2sec > 0 || t2min > 0 || t2hour > 0)
            {
                // All operands are int, so the share truncates before becoming double: 1 s against
                // 2 s gives 100/3 = 33.
                procent = (t1sec + t1min * 60 + t1hour * 60 * 60) * 100 / (t1sec + t1min * 60 + t1hour * 60 * 60 + t2sec + t2min * 60 + t2hour * 60 * 60);
                // Bands: above 90 goes to ladorable, 71–90 to lhigh, 41–70 to lmedium, and 40 or
                // less to llow. The others are blanked so only one label shows a value.
                if (procent > 90)
                {
                    llow.Content = "";
                    lmedium.Content = "";
                    lhigh.Content = "";
                    ladorable.Content = procent + "%";
                }
                else if (procent > 70)
                {
                    llow.Content = "";
                    lmedium.Content = "";
                    lhigh.Content = procent + "%";
                    ladorable.Content = "";
                }
                else if (procent > 40)
                {
                    llow.Content = "";
                    lmedium.Content = procent + "%";
                    lhigh.Content = "";
                    ladorable.Content = "";
                }
                else
                {
                    llow.Content = procent + "%";
                    lmedium.Content = "";
                    lhigh.Content = "";
                    ladorable.Content = "";
                }
            }
            else
            {
                // With no time on stopwatch 2, stopwatch 1 holds the whole total, so ladorable is
                // set to "100%" without computing or clearing the other labels.
                if (t1sec > 0 || t1min > 0 || t1hour > 0)
                    ladorable.Content = "100%";
            }
        }
    }
}
