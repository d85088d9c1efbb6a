// REPLACEMENT (see KalikoImage.cs): the filter type that KalikoImage.ApplyFilter runs.
namespace Kaliko.ImageLibrary.Filters
{
    public interface IFilter
    {
        void Run(KalikoImage anImage);
    }
}
