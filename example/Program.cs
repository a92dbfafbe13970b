/*
 * Builds an examination from command-line arguments, opens a paper processor for it and prints its
 * static capture folder before disposing it.
 */
using System;

using CymeVia.BizDomain.Models;
using ImageProcessWrapper;

namespace Example
{
    /// <summary>
    /// Prints the error-capture folder of exam EXAM_ID of school SCHOOL_ID created on YYYY-MM-DD.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Order is exam id, school id, creation time; missing or unparsable arguments throw
            // here.
            Examination examination = new Examination
            {
                Id = long.Parse(args[0]),
                Profile = new Profile { School = new School { Id = long.Parse(args[1]) }, CreateTime = DateTime.Parse(args[2]) }
            };
            QuestionGroup[] groups = { new QuestionGroup { Id = 1 }, new QuestionGroup { Id = 2 } };
            using (new PaperProcessor(examination, groups, false))
            {
                Console.WriteLine(PaperProcessor.CaptureDic);
            }
        }
    }
}
