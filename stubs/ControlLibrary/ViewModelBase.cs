// Stand-in for the maker's ControlLibrary (not to be had): the base of the settings class.
namespace ControlLibrary
{
    public abstract class ViewModelBase
    {
    }
}
