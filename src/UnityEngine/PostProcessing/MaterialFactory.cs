/*
 * Caches one Material per shader name. Get creates the material on its first request, and Dispose
 * destroys every cached material.
 */
using System.Collections.Generic;
using System;

namespace UnityEngine.PostProcessing
{
    public sealed class MaterialFactory : IDisposable
    {
        Dictionary<string, Material> m_Materials;

        public MaterialFactory()
        {
            m_Materials = new Dictionary<string, Material>();
        }

        public Material Get(string shaderName)
        {
            Material material;
            if (!m_Materials.TryGetValue(shaderName, out material))
            {
                var shader = Shader.Find(shaderName);

                // An unknown shader name throws ArgumentException, so no null is ever cached.
                if (shader == null)
                    throw new ArgumentException(string.Format("Shader not found ({0})", shaderName));

                // Keeps the text after the last slash, so "A/B" becomes "PostFX - B"; with no
                // slash, LastIndexOf gives -1 and the whole name is kept.
                var shaderNameStr = shaderName.Substring(shaderName.LastIndexOf("/") + 1);
                // DontSave keeps the material out of saved scene data, so Dispose has to destroy
                // it.
                material = new Material(shader)
                {
                    name = string.Format("PostFX - {0}", shaderNameStr),
                    hideFlags = HideFlags.DontSave
                };
                m_Materials.Add(shaderName, material);
            }

            return material;
        }

        public void Dispose()
        {
            foreach (var material in m_Materials)
                GraphicsUtils.Destroy(material.Value);

            // Clearing lets later Get calls build fresh materials after disposal.
            m_Materials.Clear();
        }
    }
}
