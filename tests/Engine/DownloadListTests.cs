/*
 * Checks that DelDownloadPatient matches queued entries by FID alone, drops every duplicate, keeps
 * the other entries, and returns false for null.
 */
using System.Linq;
using BraveTra.Engine;
using Xunit;

namespace BraveTra.Tests.Engine
{
    public class DownloadListTests
    {
        [Fact]
        public void DeletingAQueuedPatientDropsEveryEntryWithItsFidAndKeepsTheRest()
        {
            DownloadList.GetDownloadList().Add(new PatientEntity { FID = "DL-1" });
            DownloadList.GetDownloadList().Add(new PatientEntity { FID = "DL-2" });
            DownloadList.GetDownloadList().Add(new PatientEntity { FID = "DL-1" });

            Assert.True(DownloadList.DelDownloadPatient(new PatientEntity { FID = "DL-1" }));
            // The list must hold only the one entry, so both earlier entries with the deleted FID
            // are gone.
            Assert.Equal(new[] { "DL-2" }, DownloadList.GetDownloadList().Select(p => p.FID));
            Assert.False(DownloadList.DelDownloadPatient(null));
        }
    }
}
