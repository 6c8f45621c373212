/*
 * Base business-logic class that keeps the caller-supplied current user for subclasses to read.
 */
using HI.EntityView;

namespace HI.Entity
{
    public class BLL
    {
        protected CurrentUserView CurrentUser;
        public BLL(CurrentUserView currentUser)
        {
            this.CurrentUser = currentUser;
        }
    }
}
