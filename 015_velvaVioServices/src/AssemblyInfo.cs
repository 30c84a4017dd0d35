[assembly: velvaVio.Services.Addin]
