/*
 * Shows the image at url on this object's UITexture, adding the component and an unlit material on
 * first use. Setting a new url blanks the current image. It then applies a texture from the static
 * cache, which all instances share by url, or downloads the image in a coroutine that runs on the
 * Game instance. FillTexture applies the result, caches it and clears loading.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Helper class that fills a texture with the contents of a specified URL when the url is set.
/// </summary>
public class GetWebImage : MonoBehaviour
{
	private Material material;
	private bool loading = false;
	private bool init = false;
	private string _url;
	public string url { 
		get { return _url; } 
		set
		{
			// Set even when the value is unchanged; finish depends on it.
			init = true;
			if (_url != value)
			{
				_url = value;
				
				if (material != null)
				{
					material.mainTexture = null;
					UITexture texture = base.gameObject.GetComponent<UITexture> ();
					if (texture != null)
					{
						texture.enabled = false;
					}
				}
				
				if (mCacheTexture.ContainsKey (_url))
				{
					FillTexture (mCacheTexture [_url]);
				}
				else
				{
					loading = true;
					// Runs on Game, so disabling this object does not stop the download; _download
					// checks for that case itself.
					Game.Instance ().StartCoroutine (_download ());
					
				}
				
			}
			
		}
	}

	private static Dictionary<string, Texture2D> mCacheTexture = new Dictionary<string, Texture2D> ();

	public bool finish { 
		get {
			// After a failed download _url is null, which is not string.Empty, so finish reports
			// true.
			if (init && _url != string.Empty && !loading)
			{
				return true;
			}
			return false;
		}
	}

	private IEnumerator _download ()
	{
		// Start a download of the given URL
		WWW www = new WWW (_url);
		
		// Wait for download to complete
		yield return www;
		
		// assign texture
		if (this == null || www.url != _url)
		{
			yield break;
		}
		if (www.error != null && www.error.Length > 0)
		{
			loading = false;
			_url = null;
			yield break;
		}
		FillTexture (www.texture);
	}
	
	void FillTexture (Texture2D t2d)
	{
		if (material == null)
		{
			material = new Material (Shader.Find ("Unlit/Transparent Colored"));
		}
		
		material.mainTexture = t2d;
		UITexture texture = base.gameObject.GetComponent<UITexture> ();
		if (texture == null)
		{
			texture = base.gameObject.AddComponent<UITexture> ();
		}
		texture.enabled = true;
		texture.material = material;
		texture.MarkAsChanged ();
		if (!mCacheTexture.ContainsKey (_url))
		{
			mCacheTexture.Add (_url, t2d);
		}
		loading = false;
	}
}
