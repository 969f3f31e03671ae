/*
 * Fades a character out while another collider stays in its trigger, and restores it on exit. On
 * entry it records each child renderer's material with its shader and swaps in a shared alpha
 * shader. While the collider stays, the accumulated stay time drives each material's _Alpha. Past
 * FADE_DURATION, the renderers, the FakeShadow and the Animation are disabled. Exit puts the
 * recorded shaders back and re-enables them, so it depends on Start having created the list and on
 * entry having filled the renderer array.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildCharTrigger: MonoBehaviour
{
	private const float MAX_ALPHA = 0.4f;
	private const float FADE_DURATION = 1.0f;
	
	/// <summary>
	/// Static, so the first instance to run Start looks the shader up and every instance reuses it.
	/// </summary>
	public static Shader m_overrideShader = null;
	private List<MatShaderPair> m_prevMtls = null;
	private float m_triggerStayTime = 0;
	
	private struct MatShaderPair
	{
		public MatShaderPair(Material mtl, Shader shader)
		{
			_material = mtl;
			_shader = shader;
		}
		public Material _material;
		public Shader _shader;
	};
	
	private Renderer[] m_renderers = null;
	
	// Use this for initialization
	void Start ()
	{
		if (m_overrideShader == null)
		{
			m_overrideShader = Shader.Find("PPSG/Player Custom Alpha");
		}
		m_prevMtls = new List<MatShaderPair>();		
		m_triggerStayTime = 0;
	}
	 
	private void OnTriggerStay(Collider other)
	{
		m_triggerStayTime += Time.deltaTime;
		if (m_renderers != null)
		{
			if (m_triggerStayTime > FADE_DURATION)
			{
				for (int i = 0; i < m_renderers.Length ; ++i)
				{
					m_renderers[i].enabled = false;
				}
				FakeShadow shadow = gameObject.GetComponent<FakeShadow>();
				if (shadow != null)
				{
					shadow.HideShadow();
				}
				// 死士等一開始就播受擊動作的，直接隱藏掉
				Animation anim = gameObject.GetComponent<Animation>();
				if (anim)
				{
					anim.enabled = false;
				}
			}
			else
			{
				for (int i = 0; i < m_renderers.Length ; ++i)
				{
					foreach (Material mtl in m_renderers[i].materials)
					{
						// Alpha rises linearly towards MAX_ALPHA: after 0.5 s of accumulated stay
						// time it is 0.5 / 1.0 * 0.4 = 0.2.
						mtl.SetFloat("_Alpha", m_triggerStayTime / FADE_DURATION * MAX_ALPHA);
					}
				}
			}
		}
	}
	
	private void OnTriggerEnter(Collider other)
	{
		// A second entering collider returns here, so the originally recorded shaders are not
		// overwritten with the override shader.
		if (m_prevMtls.Count > 0)
		{
			return;
		}
		m_renderers = gameObject.GetComponentsInChildren<Renderer>() as Renderer[];
		for (int i = 0; i < m_renderers.Length ; ++i)
		{	
			Material[] mtls = m_renderers[i].materials;
			for (int j = 0; j < mtls.Length; ++j)
			{
				m_prevMtls.Add(new MatShaderPair(mtls[j], mtls[j].shader));
				mtls[j].shader = m_overrideShader;
			}
		}
	}
	
	private void OnTriggerExit(Collider other)
	{
		for (int i = 0; i < m_prevMtls.Count; ++i)
		{
			MatShaderPair tmp = m_prevMtls[i];
			tmp._material.shader = m_prevMtls[i]._shader;
		}
		m_prevMtls.Clear();
		for (int i = 0; i < m_renderers.Length ; ++i)
		{
			m_renderers[i].enabled = true;
		}
		FakeShadow shadow = gameObject.GetComponent<FakeShadow>();
		if (shadow != null)
		{
			shadow.ShowShadow();
		}
		Animation anim = gameObject.GetComponent<Animation>();
		if (anim)
		{
			anim.enabled = true;
		}
	}
}
