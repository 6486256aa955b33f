// Helpers the scene builders use to make named objects and to fill a reference holder's fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public static class SceneKit
	{
		public static GameObject Child(GameObject parent, string name)
		{
			GameObject go = new GameObject(name);
			if (parent != null)
				go.transform.parent = parent.transform;
			return go;
		}

		/// <summary>A child of that name carrying T.</summary>
		public static T Add<T>(GameObject parent, string name) where T : Component, new()
		{
			return Child(parent, name).AddComponent<T>();
		}

		/// <summary>A button: a child with a collider and the script that takes its click.</summary>
		public static T Button<T>(GameObject parent, string name) where T : Component, new()
		{
			GameObject go = Child(parent, name);
			go.AddComponent<BoxCollider>();
			return go.AddComponent<T>();
		}

		/// <summary>
		/// A child of that name carrying the holder T, each object field filled with a child named after
		/// the field; arrays and lists get as many children as sizes gives for the field, and a field
		/// sized 0 is left for the caller.
		/// </summary>
		public static T Holder<T>(GameObject parent, string name, Dictionary<string, int> sizes = null) where T : Component, new()
		{
			T holder = Add<T>(parent, name);
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				Type type = field.FieldType;
				if (sizes != null && sizes.ContainsKey(field.Name) && sizes[field.Name] == 0)
					continue;
				if (IsSceneType(type))
					field.SetValue(holder, Make(holder.gameObject, field.Name, type));
				else if (sizes != null && sizes.ContainsKey(field.Name))
				{
					Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
					if (!IsSceneType(element))
						continue;
					IList items = type.IsArray ? (IList)Array.CreateInstance(element, sizes[field.Name]) : (IList)Activator.CreateInstance(type);
					for (int i = 0; i < sizes[field.Name]; i++)
					{
						object item = Make(holder.gameObject, field.Name + i, element);
						if (type.IsArray)
							items[i] = item;
						else
							items.Add(item);
					}
					field.SetValue(holder, items);
				}
			}
			return holder;
		}

		static bool IsSceneType(Type type)
		{
			return type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
		}

		static object Make(GameObject parent, string name, Type type)
		{
			GameObject go = Child(parent, name);
			if (type == typeof(GameObject))
				return go;
			return go.AddComponent(type);
		}

		/// <summary>A child that starts hidden.</summary>
		public static GameObject Hidden(GameObject parent, string name)
		{
			GameObject go = Child(parent, name);
			go.SetActive(false);
			return go;
		}

		/// <summary>A label child showing text.</summary>
		public static UILabel Label(GameObject parent, string name, string text = "")
		{
			UILabel label = Add<UILabel>(parent, name);
			label.text = text;
			return label;
		}

		/// <summary>The HUD's dialogs, all closed, each purchase dialog with its OK button.</summary>
		public static pHudDialogsReferences HudDialogs(GameObject root)
		{
			pHudDialogsReferences dialogs = Holder<pHudDialogsReferences>(root, "HudDialogs");
			dialogs.karmaBuyBtn.transform.parent = dialogs.karmaDialog.transform;
			dialogs.karmaBuyBtn.AddComponent<BoxCollider>();
			eBuyShopItem buyPotion = dialogs.karmaBuyBtn.AddComponent<eBuyShopItem>();
			buyPotion.itemType = eBuyShopItem.ItemTypes.potions;
			buyPotion.amount = 1;
			dialogs.karmaUseBtn.transform.parent = dialogs.karmaDialog.transform;
			dialogs.karmaUseBtn.AddComponent<BoxCollider>();
			dialogs.karmaUseBtn.AddComponent<eUsePotionClicked>();
			foreach (GameObject dialog in new[] { dialogs.errorDialog, dialogs.networkDialog, dialogs.iosPaymentsDialog, dialogs.googleLoginDialog })
				Button<eShopDlgClosed>(dialog, dialog.name + "Ok");
			foreach (Transform child in dialogs.transform)
				child.gameObject.SetActive(false);
			return dialogs;
		}

		/// <summary>The loading overlay every screen starts with.</summary>
		public static void LoadingView(GameObject root)
		{
			Child(root, "LoadingView");
		}

		/// <summary>The scene's sounds: a clip named after each cAudio.Sound, and the music.</summary>
		public static pAudioReferences Audio(GameObject root)
		{
			pAudioReferences audio = Add<pAudioReferences>(root, "AudioReferences");
			audio.sfxSource = audio.gameObject.AddComponent<AudioSource>();
			audio.musicSource = audio.gameObject.AddComponent<AudioSource>();
			string[] sounds = Enum.GetNames(typeof(cAudio.Sound));
			audio.clips = new AudioClip[sounds.Length];
			for (int i = 0; i < sounds.Length; i++)
				audio.clips[i] = new AudioClip { name = sounds[i] };
			audio.tableMusic = new AudioClip { name = "tableMusic" };
			audio.questMusic = new AudioClip { name = "questMusic" };
			return audio;
		}
	}
}
