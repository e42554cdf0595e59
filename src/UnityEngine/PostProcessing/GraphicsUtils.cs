namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// Engine calls shared by the post-processing code.
    /// </summary>
    public static class GraphicsUtils
    {
        /// <summary>
        /// Destroys the object through the engine, at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Object.Destroy(obj);
        }
    }
}
