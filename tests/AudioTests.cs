/*
 * Drives Form1's sound card page through App by feeding it a known 16-bit signal written to
 * in.pcm, then comparing the displayed readings with values computed here in closed form. Each
 * test goes through Run, which builds a fresh form (connected when init lines are given), and
 * afterwards clears EME_PCM_FILE and detaches the form's handler from the static WaveIn. Play
 * rewrites the file whenever the signal must change, even while a capture or antenna motion is
 * running. Await and WaitFor poll the text boxes until the expected value shows. The antenna tests
 * read the rotator position first, so their sweeps and slews stay short.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace demo_form.Tests
{
    /// <summary>
    /// The sound card page (issue 6). The stand-in card plays app.Dir/in.pcm, written by each test
    /// with a known signal, so the expected readings are computed here.
    /// </summary>
    public class AudioTests
    {
        /// <summary>dc plus a sine of 4 samples a period: mean dc, mean square dc² + amp²/2, peak dc + amp.</summary>
        static short[] Tone(double amp, double dc = 0, int n = 4096)
        {
            short[] s = new short[n];
            // For k mod 4 = 0, 1, 2, 3 the offset is 0, +amp, 0, −amp, so Tone(0.5, 0.0625) scales
            // by 32768 to 2048, 18432, 2048, −14336.
            for (int k = 0; k < n; k++)
                s[k] = (short)Math.Round(32768 * (dc + amp * (k % 2 == 0 ? 0 : 2 - k % 4)));
            return s;
        }

        static double Db(double amp, double dc = 0)
        {
            // Example: Db(0.5) = 10·log10(0.125) ≈ −9.03 and Db(0.125) = 10·log10(0.0078125) ≈
            // −21.07, which are 12.04 dB apart.
            return 10 * Math.Log10(dc * dc + amp * amp / 2);
        }

        /// <summary>Overwrites the file in place (never shorter, so a running capture reads it whole).</summary>
        static void Play(App app, params short[][] parts)
        {
            string path = Path.Combine(app.Dir, "in.pcm");
            // OpenOrCreate does not truncate, so the writer overwrites from the start and any
            // longer old tail stays in the file.
            using (BinaryWriter w = new BinaryWriter(new FileStream(path, FileMode.OpenOrCreate)))
                foreach (short[] part in parts)
                    foreach (short v in part) w.Write(v);
            // Run sets this variable back to null when the test ends.
            Environment.SetEnvironmentVariable("EME_PCM_FILE", path);
        }

        static double Num(App app, string box)
        {
            double v;
            // Empty or unparsable text gives NaN, which fails every tolerance comparison, so Await
            // keeps polling instead of matching.
            return double.TryParse(app.Text(box), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : double.NaN;
        }

        static void Await(App app, string box, double expected, double tolerance, int ms = 2000)
        {
            // The failure message carries the box's last text, so a timeout shows what was
            // actually displayed.
            Assert.True(app.WaitFor(() => Math.Abs(Num(app, box) - expected) <= tolerance, ms), box + ": " + app.Text(box));
        }

        /// <summary>Runs body on a fresh Form1 (connected if init is given), then takes it off the static WaveIn.</summary>
        static void Run(Action<App> body, params string[] init)
        {
            Ui.Run(() =>
            {
                using (App app = new App(init.Length > 0, init))
                {
                    try
                    {
                        body(app);
                    }
                    finally
                    {
                        // by reflection: named in code, Mono's JIT builds the WaveIn before the form exists, and it throws
                        Environment.SetEnvironmentVariable("EME_PCM_FILE", null);
                        // waveIn is static and outlives the form, so without removing this form's
                        // handler, later captures would still call into a disposed form.
                        WaveIn waveIn = (WaveIn)typeof(Form1.myVariables).GetField("waveIn").GetValue(null);
                        waveIn.DataAvailable -= (EventHandler<WaveInEventArgs>)Delegate.CreateDelegate(
                            typeof(EventHandler<WaveInEventArgs>), app.Form, "waveIn_DataAvailable");
                    }
                }
            });
        }

        static void Start(App app, int frame = 4)
        {
            ComboBox frames = app.Get<ComboBox>("comboBox12");
            app.Show(frames);
            // The frame size is chosen before button89 is clicked, so the capture starts with it.
            frames.SelectedIndex = frame;
            app.Click("button93");
            app.Click("button89");
        }

        [Fact]
        public void Capture_shows_the_file_readings_until_stopped()
        {
            Run(app =>
            {
                Assert.Equal("0 Stand-in sound card (PCM file) 1", app.Text("comboBox11"));
                app.Click("button46");
                Assert.False(app.Get<Button>("button89").Enabled);
                Play(app, Tone(0.5, 0.0625));
                Start(app);
                Await(app, "textBox121", Db(0.5, 0.0625), 0.002, 3000);
                // The mean equals the dc of 0.0625. The peak is dc + amp = 0.5625, which is 18432
                // counts. The spread stays 0 while only one level has been seen.
                Assert.Equal(0.0625, Num(app, "textBox123"), 0.0001);
                Assert.Equal(new[] { "0.5625", "18432", "0" }, new[] { app.Text("textBox122"), app.Text("textBox127"), app.Text("textBox120") });

                app.Click("button85");
                string[] boxes = { "textBox121", "textBox123", "textBox122", "textBox127", "textBox120" };
                // Snapshot taken right after stopping: a new signal played for 1.5 s must leave
                // every box unchanged.
                string[] stopped = Array.ConvertAll(boxes, app.Text);
                Play(app, Tone(0.25, -0.03125));
                app.Pump(1500);
                Assert.Equal(stopped, Array.ConvertAll(boxes, app.Text));

                app.Click("button89");
                Await(app, "textBox121", Db(0.25, -0.03125), 0.002, 4000);
                Assert.Equal(-0.03125, Num(app, "textBox123"), 0.0001);
                // The second peak is 0.25 − 0.03125 = 0.21875, which is 7168 counts.
                Assert.Equal(new[] { "0.21875", "7168" }, new[] { app.Text("textBox122"), app.Text("textBox127") });
                // The spread keeps the earlier level: Db(0.5, 0.0625) ≈ −8.90 minus Db(0.25,
                // −0.03125) ≈ −14.92 gives about 6.02 dB.
                Assert.Equal(Db(0.5, 0.0625) - Db(0.25, -0.03125), Num(app, "textBox120"), 0.005);
            });
        }

        [Fact]
        public void Reset_min_max_brings_the_spread_back_to_zero()
        {
            Run(app =>
            {
                Play(app, Tone(0.5));
                Start(app, 0);
                Await(app, "textBox121", Db(0.5), 0.01);
                Play(app, Tone(0.125));
                // The spread between amplitudes 0.5 and 0.125 is 10·log10(16) ≈ 12.04 dB.
                Await(app, "textBox120", Db(0.5) - Db(0.125), 0.02);
                app.Click("button86");
                // The reset is checked against the exact text "0", not within a tolerance.
                Assert.True(app.WaitFor(() => app.Text("textBox120") == "0", 1000), app.Text("textBox120"));
            });
        }

        [Fact]
        public void Stored_sun_and_sky_give_their_difference()
        {
            Run(app =>
            {
                Play(app, Tone(0.5));
                Start(app, 0);
                Await(app, "textBox121", Db(0.5), 0.01);
                // Going by the assertions below, the 0.5 reading ends up in textBox126 and the
                // 0.25 reading in textBox125.
                app.Click("button92");
                Play(app, Tone(0.25));
                Await(app, "textBox121", Db(0.25), 0.01);
                app.Click("button91");
                app.Click("button90");
                Assert.Equal(Db(0.5), Num(app, "textBox126"), 0.01);
                Assert.Equal(Db(0.25), Num(app, "textBox125"), 0.01);
                // textBox124 holds their difference, Db(0.5) − Db(0.25) ≈ 6.02 dB.
                Assert.Equal(Num(app, "textBox126") - Num(app, "textBox125"), Num(app, "textBox124"), 1e-6);
            });
        }

        [Fact]
        public void Frame_size_sets_the_samples_per_reading()
        {
            Run(app =>
            {
                Assert.Equal("11025", app.Text("comboBox12"));
                // 1024-sample frames at 11025 Hz mono alternate: half 0.5 and half 0.25 | all 0.125
                Play(app, Tone(0, 0.5, 512), Tone(0, 0.25, 512), Tone(0, 0.125, 1024));
                // Mean square of a frame that is half 0.5 and half 0.25 is (0.25 + 0.0625)/2 =
                // 0.15625, about −8.06 dB.
                double mixed = 10 * Math.Log10((0.5 * 0.5 + 0.25 * 0.25) / 2);
                List<double> readings = new List<double>();
                app.Get<TextBox>("textBox121").TextChanged += (s, e) => readings.Add(Num(app, "textBox121"));
                Start(app, 0);
                Assert.True(app.WaitFor(() => readings.Count > 0, 1000));
                readings.Clear();
                app.Pump(2000);
                // Only readings from the next 2 s are counted: 2 × 11025 / 1024 ≈ 21.5 frames,
                // hence the window of 17 to 26.
                Assert.InRange(readings.Count, 17, 26);
                // Each reading must match either the mixed first half of the file or the all-0.125
                // second half, which is 10·log10(0.015625) ≈ −18.06 dB.
                Assert.All(readings, p => Assert.True(Math.Abs(p - mixed) < 0.01 || Math.Abs(p - Db(0, 0.125)) < 0.01, "" + p));
            });
        }

        [Fact]
        public void Peak_box_turns_red_above_0_95()
        {
            Run(app =>
            {
                // 32768 × amp rounds to 31130, just above the 0.95 threshold, and 31130/32768
                // displays as 0.950012.
                Play(app, Tone(31130 / 32768.0));
                Start(app, 0);
                TextBox peak = app.Get<TextBox>("textBox122");
                Assert.True(app.WaitFor(() => peak.Text == "0.950012", 2000), peak.Text);
                Assert.Equal(Color.Red, peak.BackColor);
                // One count lower, 31129/32768 ≈ 0.949982 falls under 0.95, so the box turns back
                // to light green.
                Play(app, Tone(31129 / 32768.0));
                Assert.True(app.WaitFor(() => peak.Text == "0.949982", 2000), peak.Text);
                Assert.Equal(Color.LightGreen, peak.BackColor);
            });
        }

        /// <summary>
        /// Init lines passed to Run so that the form starts connected to this controller type and
        /// port.
        /// </summary>
        const string Spid = "ANTENNA_CONTROLLER SPID_BIG_RAS", SpidPort = "ControllerComPort /tmp/eme/spid";

        /// <summary>The rotator's position as the program reads it: the tests start there, for short slews.</summary>
        static double[] Antenna(App app)
        {
            app.Click("button93");
            app.Click("button35");
            return new[] { Num(app, "textBox10"), Num(app, "textBox11") };
        }

        [Fact]
        public void Sky_sweep_writes_the_power_at_each_grid_point()
        {
            Run(app =>
            {
                double[] at = Antenna(app);
                double[][] grid = new double[4][];
                // Point k lies at az + 2·(k/2), el + 2·(k%2), so elevation steps fastest: (az,
                // el), (az, el+2), (az+2, el), (az+2, el+2), matching the file's line order.
                for (int k = 0; k < 4; k++) grid[k] = new[] { at[0] + 2 * (k / 2), at[1] + 2 * (k % 2) };
                // The start and end of each axis, then two steps of 2, go into textBox112 to
                // textBox117 in that order.
                double[] boxes = { at[0], at[0] + 2, at[1], at[1] + 2, 2, 2 };
                for (int k = 0; k < 6; k++) app.Type("textBox" + (112 + k), "" + boxes[k]);
                // playing holds the grid index currently in the file (−1 for the background
                // level), so the file is rewritten only when the index changes.
                int playing = -1;
                Play(app, Tone(0.01));
                app.Click("button80");
                System.Threading.Thread sweep = app.Get<System.Threading.Thread>("sky_sweep_thread");
                // the sky has amplitude 0.5 / 2^k at grid point k, 0.01 elsewhere
                app.WaitFor(() =>
                {
                    double az = app.Get<double>("azskysweep_read"), el = app.Get<double>("elskysweep_read");
                    // A read position within 0.5° of a grid point counts as that point; between
                    // points FindIndex returns −1.
                    int k = Array.FindIndex(grid, p => Math.Abs(p[0] - az) <= 0.5 && Math.Abs(p[1] - el) <= 0.5);
                    // The power falls about 6.02 dB per point, for amplitudes 0.5, 0.25, 0.125 and
                    // 0.0625.
                    if (k != playing) Play(app, Tone(k < 0 ? 0.01 : 0.5 / (1 << k)));
                    playing = k;
                    return !sweep.IsAlive;
                }, 35000);
                app.Click("button84");
                string[] lines = File.ReadAllLines(Path.Combine(app.Dir, "sky.txt"));
                Assert.Equal(4, lines.Length);
                for (int k = 0; k < 4; k++)
                {
                    string[] f = lines[k].Split('\t');
                    // Columns 3 and 4 hold the grid position, and column 5 holds the power in dB
                    // read there.
                    Assert.Equal(new[] { "" + grid[k][0], "" + grid[k][1] }, new[] { f[3], f[4] });
                    Assert.Equal(Db(0.5 / (1 << k)), double.Parse(f[5], CultureInfo.InvariantCulture), 0.05);
                }
            }, Spid, SpidPort);
        }

        /// <summary>Latitude, longitude, elevation of a station seeing the sun now at az, as low as it can from el up (±2°).</summary>
        static double[] StationSeeingSun(double az, double el)
        {
            // r converts degrees to radians.
            const double r = Math.PI / 180;
            DateTime now = DateTime.UtcNow;
            // Approximate solar declination from the day of year, most negative (−23.44°) when
            // DayOfYear + 10 is a multiple of 365.
            double dec = -23.44 * r * Math.Cos(2 * Math.PI * (now.DayOfYear + 10) / 365.0);
            // el rises one degree at a time and the first elevation with a valid latitude is
            // returned, so it is the lowest feasible one from the starting value.
            for (; el < 90; el++)
            {
                // d is the zenith distance, and the altitude relation sin dec = a·sin la + b·cos
                // la is rewritten as √(a²+b²)·sin(la + p).
                double d = (90 - el) * r, a = Math.Cos(d), b = Math.Sin(d) * Math.Cos(az * r);
                // q is NaN when |sin dec| exceeds √(a²+b²); the range test below then fails for
                // both candidates and el goes up.
                double q = Math.Asin(Math.Sin(dec) / Math.Sqrt(a * a + b * b)), p = Math.Atan2(b, a);
                // sin(la + p) = sin q has the two solutions la = q − p and π − q − p, and the
                // first one within ±90° is used.
                foreach (double la in new[] { q - p, Math.PI - q - p })
                    if (Math.Abs(la) <= Math.PI / 2)
                    {
                        // The hour angle from the azimuth is subtracted from the longitude of
                        // solar noon, 15·(12 − UT hours); with no equation of time, the position
                        // is only good to about ±2°.
                        double lon = 15 * (12 - now.TimeOfDay.TotalHours) - Math.Atan2(Math.Sin(az * r) * Math.Sin(d) * Math.Cos(la), a - Math.Sin(la) * Math.Sin(dec)) / r;
                        // Adding 540 keeps the operand positive before %, so for example 190 maps
                        // to −170.
                        return new[] { la / r, (lon + 540) % 360 - 180, el };
                    }
            }
            // Reached only when no elevation below 90° yields a latitude.
            throw new ArgumentException("no station sees the sun at " + az);
        }

        [Fact]
        public void Sun_noise_reports_sun_minus_cold_sky()
        {
            Run(app =>
            {
                double[] at = Antenna(app);
                // Aim 3° off the current azimuth, stepping back instead near 360 so the value
                // stays below the wrap.
                double az = at[0] < 350 ? at[0] + 3 : at[0] - 3;
                // Elevation is also moved 3°, downward only when it is above 30°.
                double[] station = StationSeeingSun(az, at[1] > 30 ? at[1] - 3 : at[1] + 3);
                app.Type("textBox28", station[0].ToString("F4", CultureInfo.InvariantCulture));
                app.Type("textBox29", station[1].ToString("F4", CultureInfo.InvariantCulture));
                app.Type("textBox118", "" + (az + 3));
                app.Type("textBox119", "" + station[2]);
                Play(app, Tone(0.125));
                app.Click("button78");
                Timer motion = app.Get<Timer>("timer3");
                bool moved = false;
                // the sun is louder: from the antenna's arrival there until it is sent to the cold sky
                Assert.True(app.WaitFor(() => (moved |= motion.Enabled) && !motion.Enabled, 30000), "never on the sun");
                Play(app, Tone(0.5));
                // Once a line starting with "COLD SKY:" appears, the quiet level is played for the
                // sky measurement.
                Assert.True(app.WaitFor(() => app.Boxes.Exists(b => b.StartsWith("COLD SKY:")), 10000), "no cold sky");
                Play(app, Tone(0.125));
                double result = double.NaN;
                // The result is the first box entry that parses as a number.
                Assert.True(app.WaitFor(() => app.Boxes.Exists(b => double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out result)), 20000), "no result");
                // Sun amplitude 0.5 against sky amplitude 0.125 gives 12.04 dB, within 0.05.
                Assert.Equal(Db(0.5) - Db(0.125), result, 0.05);
            }, Spid, SpidPort);
        }
    }
}
