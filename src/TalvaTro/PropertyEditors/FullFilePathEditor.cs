/*
 * Makes the base path editor use its DIRECTORY_AND_FILE_SELECTED path type.
 */
namespace TalvaTro.PropertyEditors
{
    public class FullFilePathEditor : PathEditorBase 
    {
        protected override PathEditorBase.PathType GetPathType()
        {
            return PathEditorBase.PathType.DIRECTORY_AND_FILE_SELECTED;
        }
    }
}
