/*
 * Drives two lane device types made by FactoryTC through files in a temp folder for this run:
 * plates are appended to camera-feed.txt, and gate and screen commands are read back from
 * camera-actions.log. The static constructor sets up the folder, the picture path and an empty
 * local workstation once, before either test runs. Both tests read the same action log, so each
 * one checks only the lines for its own device address.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.IBIZ;
using ElsaFen.TC.IBIZ;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// Lane devices as the lane processes join them: FactoryTC creates the device class for a park_device and
    /// Init connects it through its SDK stand-in (plates fed through camera-feed.txt, commands read back from
    /// camera-actions.log).
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// A GUID in the folder name keeps each run's feed, action and picture files apart.
        /// </summary>
        private static readonly string dir = Path.Combine(Path.GetTempPath(), "devices-tests-" + Guid.NewGuid().ToString("N"));

        static DeviceTests()
        {
            Directory.CreateDirectory(dir);
            // Points the camera SDK at this folder, as Booth does for the client.
            Environment.SetEnvironmentVariable("ALPRSDK_STUB_DIR", dir);
            // Captured pictures go under the same folder; the test checks that the saved file
            // exists.
            EnvironmentInfo.CurrentSystemInfo.Pic_Save_Path = dir + Path.DirectorySeparatorChar;
            // Gives the environment a local workstation whose channel list is empty rather than
            // null.
            EnvironmentInfo.LocalInfo = new park_workStation { list_park_channel = new List<park_channel>() };
        }

        private static string[] Actions()
        {
            // Reads the whole log on each call, so a check sees every command written so far by
            // either test.
            return File.ReadAllLines(Path.Combine(dir, "camera-actions.log"));
        }

        [Fact]
        public void PlateCameraReportsAFedPlateAndCarriesOutGateAndScreenCommands()
        {
            var device = new park_device { id = 1, ip_address = "127.0.0.11", enumDevice_type = enumDeviceType.LPRecognise, DisplayScreenType = 1 };
            IRecognise camera = FactoryTC.CreateIRecognise(device);
            var reads = new BlockingCollection<RecogniseResultInfo>();
            // Only the first callback is set; results go into a BlockingCollection so the test
            // thread can wait for them.
            camera.SetCallBack(reads.Add, null, null);
            Assert.True(camera.StartVideo());

            // A read that is no plate ("A1") is dropped; the next car's plate comes through.
            File.AppendAllText(Path.Combine(dir, "camera-feed.txt"), "127.0.0.11 A1\n127.0.0.11 京A12345\n");
            RecogniseResultInfo read;
            // Waits up to ten seconds; the result taken must be the plate line, not the A1 line.
            Assert.True(reads.TryTake(out read, 10000));
            Assert.Equal("京A12345", read.CarNo);
            Assert.True(File.Exists(read.CapturePictureSavePath));

            // These commands are checked only through the action log lines below, not through
            // their results.
            camera.Execute(new CRequest(enumCommandType.ControlEntrance, device, enumSetWorkMode.Temp));
            camera.Execute(new CRequest(enumCommandType.SendContent, device, "京A12345", "欢迎光临", false));
            Assert.Contains(Actions(), l => l.Contains(" OpenGate 127.0.0.11 "));
            Assert.Contains(Actions(), l => l.Contains(" Transfer 127.0.0.11 "));
        }

        [Fact]
        public void IpCameraOpensTheGateAndWritesTheScreenThroughItsCgi()
        {
            var device = new park_device { id = 2, ip_address = "127.0.0.12", enumDevice_type = enumDeviceType.IpCameraVehicle, DisplayScreenType = 1 };
            IRecognise camera = FactoryTC.CreateIRecognise(device);
            Assert.NotNull(camera);

            // This device type is expected to return Success for the open-gate request; the log
            // line below shows it used alarm output 2.
            Assert.Equal(enumResultType.Success, camera.Execute(new CRequest(enumCommandType.VetifyIdentifyControl5, device, enumSetWorkMode.OpenGate)).Result);
            camera.Execute(new CRequest(enumCommandType.LedWrite, device, "京B54321", "一路顺风", false));
            Assert.Contains(Actions(), l => l.Contains(" OpenGate 127.0.0.12 AlarmOutNum=2"));
            Assert.Contains(Actions(), l => l.Contains(" Transfer 127.0.0.12 "));
        }
    }
}
