/*
 * Has no state or behaviour; Sharemanager only constructs one.
 */
namespace BrasaVel.Share
{
    class AndroidImageShare
    {
        
        public AndroidImageShare(){}
    }
}
