/*
 * Holds an examination, its own copy of the question groups and native paper and point pointers,
 * and derives a per-examination capture directory before calling Initialize. The capture directory
 * and error-capture root are static, so each new instance overwrites them for every instance. The
 * lookup helpers find groups and questions by id, and Dispose passes cleanup to UnmanagedDispose.
 */
using System;
using System.Collections.Generic;
using System.IO;

using CymeVia.BizDomain.Models;
using CymeVia.BizDomain.Paper;
using CymeVia.Framework.Core;
using CymeVia.Framework.Core.Constants;

namespace ImageProcessWrapper
{
    public sealed partial class PaperProcessor : IDisposable
    {
        /// <summary>
        /// Set by the constructor as root/schoolId/createYear/createMonth/examId; the month has no
        /// zero padding, so month 3 gives the segment "3", not "03".
        /// </summary>
        public static string CaptureDic;
        public static string ErrorCaptureRootDirectory;

        int m_QuestionSpaceCount = 22;

        Examination m_Examination;
        List<QuestionGroup> m_QuestionGroups;
        int[,] m_ArrayQuestionRectangleCount;
        unsafe PaperInfo* m_Paper;
        unsafe PointData* m_PointData;
        int m_QuestionId;
        int m_GroupId;
        bool m_Compatible;

        public PaperProcessor(Examination examination, IEnumerable<QuestionGroup> questionGroups, bool compatible)
        {
            m_Examination = examination;
            // Copies the sequence, so later changes to the caller's collection do not affect
            // FindGroup.
            m_QuestionGroups = new List<QuestionGroup>(questionGroups);
            m_Compatible = compatible;

            CaptureDic =
                Path.Combine(
                    Path.Combine(
                        Path.Combine(Path.Combine(Constants.Paths.Local.ErrorCaptureRootDirectory, examination.Profile.School.Id.ToString()),
                            examination.Profile.CreateTime.Year.ToString()),
                        examination.Profile.CreateTime.Month.ToString()),
                    examination.Id.ToString());
            ErrorCaptureRootDirectory = Constants.Paths.Local.ErrorCaptureRootDirectory;

            // Runs last, after every field and both static paths are set.
            Initialize();
        }

        /// <summary>
        /// Linear scan that returns the first question with a matching Id, or null when none
        /// matches.
        /// </summary>
        private Question FindQuestion(QuestionGroup group, long questionid)
        {
            Question question = null;
            foreach (Question q in group.Questions)
            {
                if (q.Id == questionid)
                {
                    question = q;
                    break;
                }
            }
            return question;
        }

        /// <summary>
        /// Same scan over m_QuestionGroups, returning null when no group has the id.
        /// </summary>
        private QuestionGroup FindGroup(long groupId)
        {
            QuestionGroup group = null;
            foreach (QuestionGroup item in m_QuestionGroups)
            {
                if (item.Id == groupId)
                {
                    group = item;
                    break;
                }
            }
            return group;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unmanaged cleanup runs only on the explicit Dispose path; when disposing is
                // false, nothing is released.
                this.UnmanagedDispose();
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            //释放对象后便不再执行本对象的Finalize方法
            GC.SuppressFinalize(this);
        }
    }
}
