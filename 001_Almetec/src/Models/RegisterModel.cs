/*
 * Plain data for a registration: program, user name, email and pin, the target app's id and code,
 * plus two status text fields.
 */
namespace Almetec.Models
{
    public class RegisterModel
    {
        public string ProgramName { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Pin { get; set; }
        public int AppId { get; set; }
        public string AppCode { get; set; }
        public string RegStatus { get; set; }
        public string StatusMsg { get; set; }
    }
}
