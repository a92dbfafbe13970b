/*
 * Checks that a new processor names its capture folder from school, creation year and month and
 * exam id, and that Dispose nulls both native buffer pointers and can run twice.
 */
using System;
using System.IO;
using System.Reflection;

using CymeVia.BizDomain.Models;
using CymeVia.Framework.Core.Constants;
using ImageProcessWrapper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// All tests of PaperProcessor stay in this one class: CaptureDic is static.
    /// </summary>
    public class PaperProcessorTests
    {
        private static PaperProcessor Create()
        {
            Examination examination = new Examination
            {
                Id = 42,
                Profile = new Profile { School = new School { Id = 7 }, CreateTime = new DateTime(2026, 3, 5) }
            };
            return new PaperProcessor(examination, new[] { new QuestionGroup { Id = 1 } }, false);
        }

        private static unsafe bool IsNull(PaperProcessor processor, string field)
        {
            // GetValue boxes the pointer field, and Pointer.Unbox yields the raw pointer to
            // compare with null.
            return Pointer.Unbox(typeof(PaperProcessor).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(processor)) == null;
        }

        [Fact]
        public void NewProcessorNamesErrorCaptureFolder()
        {
            using (Create())
            {
                Assert.Equal(Constants.Paths.Local.ErrorCaptureRootDirectory, PaperProcessor.ErrorCaptureRootDirectory);
                // With school 7, creation in year 2026 month 3, and exam 42, the expected path is
                // root, 7, 2026, 3, 42, with no day segment.
                Assert.Equal(Path.Combine(PaperProcessor.ErrorCaptureRootDirectory, "7", "2026", "3", "42"), PaperProcessor.CaptureDic);
            }
        }

        [Fact]
        public void DisposeReleasesPaperBuffers()
        {
            PaperProcessor processor = Create();
            Assert.False(IsNull(processor, "m_Paper"));
            Assert.False(IsNull(processor, "m_PointData"));
            processor.Dispose();
            Assert.True(IsNull(processor, "m_Paper"));
            Assert.True(IsNull(processor, "m_PointData"));
            // A second Dispose must not throw after the buffers are already freed.
            processor.Dispose();
        }
    }
}
