namespace Lorvotro.MAP_LIST_DLL
{
    /// <summary>
    /// Plain holder whose properties are all independently settable strings with no validation.
    /// </summary>
    public class F_List
    {
        /// <summary>
        /// Assigns nothing, so each property starts null until set.
        /// </summary>
        public F_List()
        {

        }

        public string Image { get; set; }
        public string Name { get; set; }
        public string Channel { get; set; }
        public string fullpath { get; set; }
        public string foreGround { get; set; }
        public string sortingName { get; set; }
    }
}
