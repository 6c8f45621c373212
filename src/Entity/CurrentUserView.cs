/*
 * Empty type for the current user, which business-logic constructors take as an argument.
 */
namespace HI.EntityView
{
    public class CurrentUserView
    {
    }
}
