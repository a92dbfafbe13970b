using System;
using System.Collections.Generic;

namespace CymeVia.BizDomain.Models
{
    /// <summary>
    /// An examination and the profile it was created under.
    /// </summary>
    public class Examination
    {
        public long Id { get; set; }
        public Profile Profile { get; set; }
    }

    /// <summary>
    /// The profile of an examination: its school and creation time.
    /// </summary>
    public class Profile
    {
        public School School { get; set; }
        public DateTime CreateTime { get; set; }
    }

    /// <summary>
    /// A school.
    /// </summary>
    public class School
    {
        public long Id { get; set; }
    }

    /// <summary>
    /// A group of questions on a paper.
    /// </summary>
    public class QuestionGroup
    {
        public long Id { get; set; }
        public List<Question> Questions { get; set; }
    }

    /// <summary>
    /// A question on a paper.
    /// </summary>
    public class Question
    {
        public long Id { get; set; }
    }
}
