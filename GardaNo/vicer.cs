/*
 * Fetches a user's measurements as XML and plots them as a column chart under the saved profile
 * photo, name and age. The constructor resolves the platform font, then starts consultar without
 * awaiting it, so the page has no content until the request finishes or fails. consultar calls
 * httpRequest, passes the body to procesar and fills Puntos.
 */
using ImageCircle.Forms.Plugin.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
namespace GardaNo
{
	public class vicer : ContentPage
	{
		/// <summary>
		/// Items of the column series. Each point pairs a Fecha string category with a numeric
		/// value.
		/// </summary>
		public ObservableCollection<ChartDataPoint> Puntos;
		string amaticbold = "";
		public vicer()
		{
			Puntos = new ObservableCollection<ChartDataPoint>();
			var idUser = Settings.IdSettings;
			var ambold = Application.Current.Resources["AmaticSCBold"] as OnPlatform<string>;
			// Takes the AmaticSCBold OnPlatform entry whose first platform name equals the running
			// platform, and uses its value as the label font family.
			var ambol = ambold.Platforms.FirstOrDefault(arg => arg.Platform.FirstOrDefault() == Device.RuntimePlatform).Value as String;
			amaticbold = ambol.ToString();
			consultar(idUser);

		}
		public async void consultar(string llave)
		{
			// Any failure in the fetch or the parse shows the connectivity alert. The chart is
			// still built with whatever points were added before the failure.
			try
			{
				var url = $"https://service.example/vicer.php?llave={llave}";
				var resultado = await httpRequest(url);
				List<vicerClass> dataload = procesar(resultado);
				for (int i = 0; i < dataload.Count(); i++)
				{
					// Points are added in the order procesar returns them, which is the document
					// order of the valor elements.
					Puntos.Add(new ChartDataPoint(dataload.ElementAt(i).Fecha, dataload.ElementAt(i).Vicer));
				}
			}
			catch (Exception)
			{
				await DisplayAlert("Ayuda", "Problema de conectividad, favor de validar la red .", "OK");
			}
			var chart = new SfChart
			{
				BackgroundColor = Color.Transparent,
				Title = new ChartTitle { Text = "Grasa vicer",TextColor=Color.White },

				HorizontalOptions = LayoutOptions.FillAndExpand,

				VerticalOptions = LayoutOptions.FillAndExpand
			};
			chart.PrimaryAxis = new CategoryAxis
			{
				Title = new ChartAxisTitle { Text = "fecha",TextColor=Color.White }
			};
			chart.SecondaryAxis = new NumericalAxis
			{
				Title = new ChartAxisTitle { Text = "Grasa Vicer", TextColor = Color.White }
			};
			chart.Series.Add(new ColumnSeries()
			{
				EnableTooltip = true,
				ItemsSource = Puntos,
				Label = "Grasa Vicer",
				Color=Color.FromHex("#204779")
			});
			chart.Legend = new ChartLegend() { IsVisible = true };

			// Urls
			var imagen = Settings.perfilSettings.Replace("http://service.example/uploads/", "http://media.example/WS/uploads/");

			var imagenPerfil = new CircleImage
			{
				HeightRequest = 100,
				WidthRequest = 100,
				Aspect = Aspect.AspectFill,
				HorizontalOptions = LayoutOptions.Start,
				Source = new UriImageSource
				{
					Uri = new Uri(imagen),
					CachingEnabled = false
				}
			};
			var stack = new StackLayout()
			{
				Padding=new Thickness(10,20),
				Children =
							{
								new StackLayout{Orientation=StackOrientation.Horizontal,Margin=new Thickness(0,0,0,15),Children={imagenPerfil,

								new StackLayout{Children={

											new Label
											{
												Text=Settings.nombreSettings,
												TextColor=Color.FromHex("#204779"),
												FontFamily=amaticbold,
												HorizontalOptions=LayoutOptions.Center,
												FontSize=22,
											},new Label
											{
												Text=Settings.edadSettings+" Años",
												FontFamily=amaticbold,
												TextColor=Color.FromHex("#000"),
												HorizontalOptions=LayoutOptions.Start,
												FontSize=16
											},
									}}}},
									chart
							}
			};
			var scroll = new ScrollView
			{

				BackgroundColor = Color.FromHex("FCFCFC"),
				Content = stack
			};

			Content = scroll;
		}

		public List<vicerClass> procesar(string respuesta)
		{
			List<vicerClass> datos = new List<vicerClass>();
			// A body of exactly "0" yields an empty list and therefore an empty chart.
			if (respuesta != "0")
			{
				XDocument doc = XDocument.Parse(respuesta);
				XElement root = doc.Root;
				if (root != null)
				{

					// Each valor element becomes one record. For example, fecha "a" with vicer
					// "12.5" gives Fecha "a" and Vicer 12.5. The double conversion is
					// culture-invariant and throws if vicer is missing or not a number, which ends
					// in consultar's catch.
					datos = root.Elements("valor").Select(r => new vicerClass
					{
						Fecha = (string)r.Element("fecha"),
						Vicer = (double)r.Element("vicer"),
					}).ToList();
				}
			}
			return datos;
		}


		public async Task<string> httpRequest(string url)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
			// FromAsync wraps the Begin/End pair as an awaitable task. An error HTTP status
			// surfaces as a WebException from EndGetResponse.
			var data = await Task<WebResponse>.Factory.FromAsync(request.BeginGetResponse, request.EndGetResponse, null);
			// The response, stream and reader are disposed after the whole body has been read as
			// one string.
			using (HttpWebResponse response = (HttpWebResponse)data)
			using (Stream responseStream = response.GetResponseStream())
			using (StreamReader sr = new StreamReader(responseStream))
			{
				return await sr.ReadToEndAsync();
			}
		}


	}
}
