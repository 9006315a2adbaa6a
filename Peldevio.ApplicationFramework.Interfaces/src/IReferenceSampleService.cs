/*
 * Sample service with a plain method and a method published as an action.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IReferenceSampleService
    {
        void DoSomething();
        /// <summary>
        /// GroupName puts SampleAction in the other actions group as a service action.
        /// </summary>
        [Action(true,
            Name = "ReferenceSampleAction",
            ActionName = "ReferenceSample Action",
            Image = "pack://application:,,,/ResourcesIde;component/Images/Actions/Sample_32x32.png",
            GroupName = "OtherActionGroup",
            ReferenceType = ReferenceType.Service)]
        void SampleAction();
    }
}
