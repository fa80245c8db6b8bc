/*
 * One quiz question row; Sub_Id groups questions into a subject, and Q_Id holds a text key such as
 * Q_1.
 */
namespace Competition_Blasts_Project.Models
{
    public partial class Subject
    {
        public int SandQ_Id { get; set; }
        public int Sub_Id { get; set; }
        public string Q_Id { get; set; }
        /// <summary>
        /// The subject's name, which getSubject reads from the Q_1 row.
        /// </summary>
        public string Subject1 { get; set; }
        public string Question { get; set; }
        public string OptionA { get; set; }
        public string OptionB { get; set; }
        public string OptionC { get; set; }
        public string OptionD { get; set; }
        public string Correct { get; set; }
        public string ImagePath { get; set; }
    }
}
