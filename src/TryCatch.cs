using System;

/// <summary>
/// An exception thrown by act is not rethrown. Only its message is shown, and the caller continues.
/// </summary>
public class TryCatch
{
    /// <summary>
    /// try catch 语句
    /// </summary>
    /// <param name="act">委托</param>
    public static void ToDo(Action act)
    {
        try
        {         
            act();  //委托
        }
        catch (Exception exception)
        {
            MessageBoxShowSpace.MessageBoxShow.ShowWarn(exception.Message);
        }
    }
}
