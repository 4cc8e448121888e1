using System;

namespace GALREVAN.Dictionary.Entities
{
    public class QuestionAnswer
    {
        public Guid Id { get; set; }

        public string Type { get; set; }

        public string Question { get; set; }

        public string Answer { get; set; }

        /// <summary>
        /// The actor id of the last save.
        /// </summary>
        public Guid ModifiedBy { get; set; }
    }
}
