// ImageTools: the program's native image library, imported by ImageToolsWrapper as ImageTools.dll.
#include <vector>
#include <opencv2/imgcodecs.hpp>
#include <opencv2/imgproc.hpp>

// Same layout as the structs in GetDocumentDimensionResultParams.cs.
struct Point { int x; int y; };
struct Size { int width; int height; };
struct Rect { Point point; Size size; };
struct GetDocumentDimensionResultParams { Size document_size; Rect document_margin; };

// Pixels darker than this count as the page's content.
static const double NEAR_WHITE = 240;

// Fills the image's size and the bounding box of its content with one pixel of border on every
// side; all four box values are -1 for a page with no content, and everything is 0 when the image
// can't be read.
extern "C" void GetDocumentDimension(const char* documentPath, GetDocumentDimensionResultParams* result)
{
    *result = GetDocumentDimensionResultParams();
    cv::Mat image = cv::imread(documentPath, cv::IMREAD_GRAYSCALE);
    if (image.empty())
    {
        return;
    }
    result->document_size.width = image.cols;
    result->document_size.height = image.rows;

    cv::Mat content;
    cv::threshold(image, content, NEAR_WHITE - 1, 255, cv::THRESH_BINARY_INV);
    std::vector<cv::Point> contentPixels;
    cv::findNonZero(content, contentPixels);
    if (contentPixels.empty())
    {
        result->document_margin.point.x = result->document_margin.point.y = -1;
        result->document_margin.size.width = result->document_margin.size.height = -1;
        return;
    }

    cv::Rect box = cv::boundingRect(contentPixels);
    result->document_margin.point.x = box.x - 1;
    result->document_margin.point.y = box.y - 1;
    result->document_margin.size.width = box.width + 2;
    result->document_margin.size.height = box.height + 2;
}
