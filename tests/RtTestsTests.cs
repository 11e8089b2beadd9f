/*
 * xUnit tests that drive Form1 the way a user would and check the text that appears in tbOutput
 * after Init is pressed. Every test body runs through OnUiThread on a single STA thread, so each
 * form and any Invoke calls stay on one thread for the whole run. PressInit builds a form, sets
 * its controls and clicks Init; WaitFor pumps messages until the output is complete. Blocks, Dumps
 * and the expected-word helpers then pull callback blocks and 32-word buffer dumps out of that
 * text. AsWritten fixes the order the tests run in.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace BustoolsCsApp.Tests
{
    // RtTests keeps its state for the whole process (rtStartStop, the timer, the registered
    // fifos), so the tests run in the order they are written.
    public class AsWritten : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases)
            where TTestCase : ITestCase
        {
            // Metadata tokens of methods rise in declaration order within a class, so sorting on
            // them runs the tests top to bottom.
            return testCases.OrderBy(t => ((IReflectionMethodInfo)t.TestMethod.Method).MethodInfo.MetadataToken);
        }
    }

    /// <summary>
    /// Both strings must match the orderer's full type name and this assembly's name, or AsWritten
    /// is not used.
    /// </summary>
    [TestCaseOrderer("BustoolsCsApp.Tests.AsWritten", "BustoolsCsApp.Tests")]
    public class RtTestsTests
    {
        // All forms live on one thread, which pumps the callbacks' Invoke calls of every test.
        static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

        static RtTestsTests()
        {
            var ui = new Thread(() =>
            {
                foreach (Action work in uiWork.GetConsumingEnumerable())
                {
                    work();
                }
            });
            // Background, so the endless consuming loop does not keep the test process alive;
            // WinForms controls need an STA thread, and the apartment state has to be set before
            // Start.
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        static void OnUiThread(Action test)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            uiWork.Add(() =>
            {
                // Catching everything makes sure done is always set; an escaping exception would
                // leave the caller blocked in done.Wait and end the UI thread's loop.
                try { test(); } catch (Exception e) { error = e; }
                done.Set();
            });
            done.Wait();
            if (error != null)
            {
                // Rethrown on the test thread with its original stack trace, so xUnit reports the
                // real failing assertion.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        // Builds Form1 as Main does, makes the choices on its controls and presses its button.
        static Form1 PressInit(Action<Form1> choose)
        {
            var form = new Form1();
            // Show makes the button visible and creates the window handle; PerformClick does
            // nothing on a button that cannot be selected, and Invoke needs a handle.
            form.Show();
            choose(form);
            // The click runs btnInit_Click, and so RtTests.Init, on this thread before PressInit
            // returns.
            form.btnInit.PerformClick();
            return form;
        }

        // Pumps the form's messages until the output satisfies done, or ten seconds pass.
        static string WaitFor(Form1 form, Func<string, bool> done)
        {
            DateTime stop = DateTime.Now.AddSeconds(10);
            // Text arriving through Invoke is only applied while messages are pumped, hence
            // DoEvents; after ten seconds the current text is returned anyway and the assertions
            // decide.
            while (!done(form.tbOutput.Text) && DateTime.Now < stop)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return form.tbOutput.Text;
        }

        static List<string> Blocks(string text, string name)
        {
            // The lazy match with Singleline gives each Entering/Exiting pair, even across lines,
            // its own block body; name is used as a pattern without escaping.
            return Regex.Matches(text, "Entering " + name + "(.*?)Exiting " + name, RegexOptions.Singleline)
                .Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        // The 32 words of each dump that follows a line matching the pattern.
        static List<string> Dumps(string text, string line)
        {
            // line is a pattern as well; exactly 32 four-digit uppercase hex words must follow the
            // header, and collapsing whitespace to single spaces makes the result comparable with
            // Rt2Sa2Words and NoAnswerWords.
            return Regex.Matches(text, line + @"\s+Dumping Databuffer of \w+ message \d+\s+((?:[0-9A-F]{4}\s+){32})")
                .Cast<Match>().Select(m => Regex.Replace(m.Groups[1].Value.Trim(), @"\s+", " ")).ToList();
        }

        // What Init_RT writes into buffer b of RT 2, subaddress 2.
        static string Rt2Sa2Words(int b)
        {
            // Word i of buffer b is 0x2200 | b<<5 | i; for b = 1 and i = 3 that is 0x2200 | 0x20 |
            // 0x03 = 0x2223, printed as 2223.
            return string.Join(" ", Enumerable.Range(0, 32).Select(i => (0x2200 | b << 5 | i).ToString("X4")));
        }

        // What a BC or BM reads of a transmit message that no RT answered.
        static readonly string NoAnswerWords = string.Join(" ", Enumerable.Repeat("0000", 32));

        static bool IsRt2Sa2Buffer(string words)
        {
            return Enumerable.Range(0, 4).Select(Rt2Sa2Words).Contains(words);
        }

        [Fact]
        public void InitOnDefaults_PrintsZeroStatusesAndEachCallbackItsEvents()
        {
            var fifo = new Bustools1553.DataTypes.API_INT_FIFO();
            fifo.SetFilterMask(2, 1, 3, UInt32.MaxValue);
            // Hard-codes 2 directions and 32 subaddresses: slot (2*2+1)*32+3 = 163.
            Assert.Equal(UInt32.MaxValue, fifo.FilterMask[(2 * 2 + 1) * 32 + 3]);

            OnUiThread(() =>
            {
                const string bc = "Cardnum: 0, BC Message ID: 1, RT: 2, SA: 2";
                const string bm = @"Cardnum: 0, BM Buffer ID: \d+, RT: 2, SA: 2";

                Form1 form = PressInit(f => { });
                string text = WaitFor(form, t => Blocks(t, "RT2 IntFifo Callback").Count > 0
                    && Dumps(t, bm).Count > 0 && Dumps(t, bc).Count > 0);

                // Captures the number after "status = " or after ") = ", as in "OpenChannel for
                // gCardnumCh1(0) = 0"; adding or removing such an output line changes the expected
                // count of 19.
                List<string> statuses = Regex.Matches(text, @"(?:status|\)) = (\d+)").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
                Assert.Equal(19, statuses.Count);
                Assert.All(statuses, s => Assert.Equal("0", s));
                Assert.DoesNotContain("SetTestBus", text);
                Assert.Contains("LPU Revison = 1 -- API Revision = 1", text);

                Assert.Equal(Rt2Sa2Words(0), Dumps(text, bc).First());
                Assert.Equal(Rt2Sa2Words(0), Dumps(text, bm).First());
                Assert.All(Blocks(text, "RT1 IntFifo Callback"), b => Assert.Matches(@"^(\s*Cardnum: 0, RT Buffer ID: \d+, RT: 1, SA: 1\s*)+$", b));
                Assert.All(Blocks(text, "RT2 IntFifo Callback"), b => Assert.Matches(@"^(\s*Cardnum: 0, RT Buffer ID: \d+, RT: 2, SA: 2\s*)+$", b));
                // Assert.All passes on an empty list, so this check makes sure RT1's callback
                // printed at least once.
                Assert.NotEmpty(Blocks(text, "RT1 IntFifo Callback"));
            });
        }

        [Fact]
        public void UserTimer_ReadsTheMessagesAndOnlyTheRtTransmitMessages()
        {
            OnUiThread(() =>
            {
                Form1 form = PressInit(f => f.rbUserTimer.Checked = true);
                // Each User Timer block must contain "RT MBUFS", since Substring throws on the -1
                // that IndexOf returns otherwise.
                Func<string, List<string>> rtParts = t => Blocks(t, "User Timer")
                    .Select(b => b.Substring(b.IndexOf("RT MBUFS"))).ToList();
                string text = WaitFor(form, t => rtParts(t).Any(p => p.Contains("RT/SA = 2/2"))
                    && Regex.IsMatch(t, @"Read [1-9]\d* BC MBUFS"));

                Assert.Matches(@"Read [1-9]\d* BC MBUFS", text);
                List<string> rtWords = rtParts(text).SelectMany(p => Dumps(p, "RT/SA = 2/2")).ToList();
                Assert.NotEmpty(rtWords);
                Assert.All(rtWords, w => Assert.True(IsRt2Sa2Buffer(w), w));
                Assert.All(rtParts(text), p => Assert.DoesNotContain("RT/SA = 1/1", p));

                // BC and BM on channel 2, with no RT there on the internal bus: RT 2 never answers
                form = PressInit(f => { f.rbUserTimer.Checked = true; f.cbBmChannel.SelectedIndex = 1; f.cbBcChannel.SelectedIndex = 1; });
                // Keeps the part before "RT MBUFS", which holds the BC and BM dumps.
                Func<string, List<string>> bcBmWords = t => Blocks(t, "User Timer")
                    .SelectMany(b => Dumps(b.Substring(0, b.IndexOf("RT MBUFS")), "RT/SA = 2/2")).ToList();
                text = WaitFor(form, t => bcBmWords(t).Count > 3);
                Assert.NotEmpty(bcBmWords(text));
                Assert.All(bcBmWords(text), w => Assert.Equal(NoAnswerWords, w));
            });
        }

        [Fact]
        public void TestBus_IsSetOnBothChannels()
        {
            OnUiThread(() =>
            {
                Form1 form = PressInit(f => f.rbTestBus.Checked = true);
                // Read without WaitFor, so the SetTestBus lines must already be written when the
                // click returns.
                string text = form.tbOutput.Text;

                Assert.Contains("SetTestBus CH1 status = 0", text);
                Assert.Contains("SetTestBus CH2 status = 0", text);
            });
        }

        [Fact]
        public void BcOnChannel2_HearsTheRtsOnlyOverTheExternalBus()
        {
            OnUiThread(() =>
            {
                const string bcOnCh2 = "Cardnum: 1, BC Message ID: 1, RT: 2, SA: 2";

                Form1 form = PressInit(f => { f.rbExternal.Checked = true; f.cbBcChannel.SelectedIndex = 1; });
                string text = WaitFor(form, t => Dumps(t, bcOnCh2).Count > 0);
                Assert.DoesNotContain("SetTestBus", text);
                Assert.True(IsRt2Sa2Buffer(Dumps(text, bcOnCh2).First()), text);

                form = PressInit(f => f.cbBcChannel.SelectedIndex = 1);
                text = WaitFor(form, t => Dumps(t, bcOnCh2).Count > 2);
                // Checks the latest dump once more than two have arrived: on the internal bus, RT
                // 2 on channel 1 does not answer the BC on channel 2.
                Assert.Equal(NoAnswerWords, Dumps(text, bcOnCh2).Last());

                // Moving RT 2 onto the BC's channel brings the answer back on the internal bus,
                // with no nonzero status anywhere.
                form = PressInit(f => { f.cbRt2Channel.SelectedIndex = 1; f.cbBcChannel.SelectedIndex = 1; });
                text = WaitFor(form, t => Dumps(t, bcOnCh2).Count > 2);
                Assert.DoesNotMatch(@"status = [1-9]", text);
                Assert.True(IsRt2Sa2Buffer(Dumps(text, bcOnCh2).Last()), text);
            });
        }

        [Fact]
        public void DeviceWithNoBoard_PrintsTheFailingOpenChannelStatus()
        {
            OnUiThread(() =>
            {
                Form1 form = PressInit(f => f.cbDeviceNum.SelectedIndex = 1);
                // As in the test bus test, the failing OpenChannel lines must already be present
                // when the click returns.
                string text = form.tbOutput.Text;

                Assert.Matches(@"OpenChannel for gCardnumCh1\(\d+\) = [1-9]\d*", text);
                Assert.Matches(@"OpenChannel for gCardnumCh2\(\d+\) = [1-9]\d*", text);
            });
        }
    }
}
